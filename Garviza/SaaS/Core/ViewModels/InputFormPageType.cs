namespace Garviza.SaaS.Core.ViewModels
{
    /// <summary>
    /// Chooses what an input form page asks for: district, referral address, date or time.
    /// </summary>
    public enum InputFormPageType
    {
        Address_District, //Ввод улицы
        Address_Doctor_Request, //Ввод адреса получения направления
        WaitList_Date, //Выбор даты записи
        WaitList_Time, //Выбор времени записи
    }
}
