namespace EVBERA.AutoCadPublisher.Interfaces
{
    /// <summary>
    /// Common contract of the publishers that the caller runs.
    /// </summary>
    public interface IAutoCadPublisher
    {
        void Publishing();

        /// <summary>
        /// Метод для закрытия автокада, если он был открыт
        /// </summary>
        void CloseAutoCadApplication();
    }
}
