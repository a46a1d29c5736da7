/*
 * Holds an address type and its optional address, both fixed at construction and read-only
 * afterward.
 */
using SolmeTix;
using Garviza.Api;


namespace Garviza.SaaS.Core {
  public class AddressTypeItemPart {
    public AddressType AddressType { get; }
    public string Address { get; }

    public AddressTypeItemPart(AddressType type, string address = null) {
      this.AddressType = type;
      Address = address;
    }
  }
}
