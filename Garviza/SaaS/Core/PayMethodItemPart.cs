/*
 * Carries a single pay method type, fixed when constructed.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core {
  public class PayMethodItemPart {
    public PayMethodType Method { get; }

    public PayMethodItemPart(PayMethodType method) {
      this.Method = method;
    }
  }
}
