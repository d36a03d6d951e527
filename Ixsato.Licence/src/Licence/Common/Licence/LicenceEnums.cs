namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// State of the token held by a TokenFile; Invalid when the file is missing or unreadable.
    /// </summary>
    public enum TokenState
    {
        Invalid,
    }

    /// <summary>
    /// Kind of token held by a TokenFile; Empty when there is none.
    /// </summary>
    public enum TokenType
    {
        Empty,
    }

    /// <summary>
    /// Where a change of a token or licence came from.
    /// </summary>
    public enum ChangeOrigin
    {
        File,
    }

    /// <summary>
    /// State of a licence, as passed in LicenceChangedEventArgs.
    /// </summary>
    public enum LicenceState
    {
    }
}
