using System;
using System.Collections.Generic;
using EVBERA.OfficePublisher;
using Xunit;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 007: the publisher is chosen by the source's extension.
	/// </summary>
	public class OfficePublisherTests
	{
		[Fact]
		public void Publishing_UnknownExtension_IsRefused()
		{
			var ex = Assert.ThrowsAny<Exception>(() => new PdfPublisher().Publishing(new PdfOptions("/tmp/drawing.txt", new List<string> { "/tmp/drawing.pdf" })));

			Assert.Contains(".txt", ex.Message);
		}
	}
}
