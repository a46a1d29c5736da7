namespace Garviza.Api
{
    /// <summary>
    /// The user's fields as they stand after an update.
    /// </summary>
    public class UserChangedDTO
    {
        public string Phone { get; set; }
        public OmsDTO Oms { get; set; }
        public DmsNumber[] Dms { get; set; }
        public AddressDTO Address { get; set; }
    }
}
