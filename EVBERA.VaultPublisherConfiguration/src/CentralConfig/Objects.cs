/*
 * Provides small objects whose ToString output is their display text: a date format, a publisher
 * job, a placeholder parameter and a raster size. Each one falls back to a localized resource
 * string when its key value is unset, so an empty entry still yields readable text instead of a
 * blank.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Services;
using Autodesk.Connectivity.WebServices;
using System.Collections.Generic;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
	public class DateFormatItem
	{
		public DateFormatItem()
		{
			this.ConversionDateFormat = DateFormats.NA;
		}

		/// <summary>
		/// The property is internal. While it is NA, ToString returns the not-defined resource text
		/// instead of the enum description.
		/// </summary>
		internal DateFormats ConversionDateFormat { get; set; }

		public override string ToString()
		{
			string result = Resources.DateFormatIsNotDefined;
			if (this.ConversionDateFormat != DateFormats.NA)
			{
				result = this.ConversionDateFormat.GetDescription();
			}
			return result;
		}
	}

	public class PublisherJobItem
	{
		public PublisherJobItem()
		{
			this.Enable = true;
			this.JobType = string.Empty;
			this.Description = string.Empty;
			this.JobParams = new List<JobParam>();
			// Only the parameterless constructor defaults Priority to 9; the other constructors
			// take it from the caller.
			this.Priority = 9;
			this.PublishEntity = null;
		}

		public PublisherJobItem(string jobName, int priority)
		{
			this.Enable = true;
			this.JobType = jobName;
			this.Priority = priority;
			this.Description = string.Empty;
			this.JobParams = new List<JobParam>();
			this.PublishEntity = null;
		}

		public PublisherJobItem(bool enable, string jobName, int priority)
		{
			this.Enable = enable;
			this.JobType = jobName;
			this.Priority = priority;
			this.Description = string.Empty;
			this.JobParams = new List<JobParam>();
			this.PublishEntity = null;
		}

		/// <summary>
		/// jobParams is stored as the same list reference, so later changes the caller makes to
		/// that list show up in this item. A null argument leaves JobParams null.
		/// </summary>
		public PublisherJobItem(bool enable, string jobName, string description, List<JobParam> jobParams, int priority)
		{
			this.Enable = enable;
			this.JobType = jobName;
			this.Priority = priority;
			this.Description = description;
			this.JobParams = jobParams;
			this.PublishEntity = null;
		}

		public override string ToString()
		{
			string result = Resources.JobTypeIsNotDefined;
			// Whitespace-only JobType counts as unset, e.g. "  " shows the not-defined resource
			// text.
			if (!string.IsNullOrWhiteSpace(this.JobType))
			{
				result = this.JobType;
			}
			return result;
		}

		public bool Enable { get; set; }

		public string JobType { get; set; }

		public int Priority { get; set; }

		public string Description { get; set; }

		public List<JobParam> JobParams { get; set; }

		public PublishingEntity PublishEntity { get; set; }
	}

	internal class ParameterItem
	{
		public ParameterItem(string name, string description, string exampleParamValue = "")
		{
			this.Description = description;
			this.Name = name;
			this.ExampleParamValue = exampleParamValue;
		}

		public override string ToString()
		{
			if (!string.IsNullOrWhiteSpace(this.Description))
			{
				return this.Description;
			}
			return Resources.ParameterIsNotDefined;
		}

		internal string Description { get; set; }

		internal string Name { get; set; }

		internal string DisplayValue
		{
			get
			{
				// Wraps Name in square brackets, e.g. Name "Title" gives "[Title]"; ToString
				// returns Description, not this.
				return string.Format("[{0}]", this.Name);
			}
		}

		internal string ExampleParamValue { get; set; }
	}

	public class RasterResolutionItem
	{
		public RasterResolutionItem(int width, int height)
		{
			this.Height = height;
			this.Width = width;
		}

		public int Height { get; set; }

		public int Width { get; set; }

		public override string ToString()
		{
			// Width comes first, e.g. new RasterResolutionItem(1920, 1080) prints "1920x1080",
			// matching the constructor's argument order.
			return string.Format("{0}x{1}", this.Width, this.Height);
		}
	}
}
