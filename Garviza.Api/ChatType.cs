namespace Garviza.Api
{
    /// <summary>
    /// Support is the dialog with an operator, TECHNICAL_SUPPORT the one with technical support,
    /// Perconal a chat with a clinic's administrator.
    /// </summary>
    public enum ChatType
    {
        Doctor,
        Support,
        TECHNICAL_SUPPORT,
        Perconal,
        Autoinformer,
        DoctorGlobal,
        Announce
    }
}
