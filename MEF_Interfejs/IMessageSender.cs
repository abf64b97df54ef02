namespace MEF_Interfejs
{
    /// <summary>
    /// Kontrakt wtyczek gospodarza MEF: Send zwraca true, gdy wiadomość została dostarczona.
    /// </summary>
    public interface IMessageSender
    {
        bool Send(string message);
    }
}
