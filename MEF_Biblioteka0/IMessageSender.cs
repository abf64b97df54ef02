namespace MEF_Biblioteka0
{
    /// <summary>
    /// Kontrakt wtyczek MEF_Biblioteka1 i MEF_Biblioteka2.
    /// </summary>
    public interface IMessageSender
    {
        void Send(string message);
    }
}
