/*
 * Wraps a MedService id with a lazy model created from that same id, plus a freely settable page
 * title.
 */
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core {
  public class MedServiceItemPart {

    public string InternalPageTitle { get; set; }

    public LazyObjectModel<MedServiceLOM> MedServiceLOM { get; }

    public string MedServiceId { get; }
    public MedServiceItemPart(string medServiceId) {
      this.MedServiceId = medServiceId;
      // Both values come from the one id and are get-only, so they stay in step.
      this.MedServiceLOM = new LazyObjectModel<MedServiceLOM>(medServiceId);
    }
  }
}
