namespace Garviza.Api
{
    /// <summary>
    /// The user fields to change; a null field is left as it is.
    /// </summary>
    public class UserUpdateDTO
    {
        public OmsDTO OMS { get; set; }
        public DmsNumber DMS { get; set; }
        public string Phone { get; set; }
        public AddressDTO Address { get; set; }
    }
}
