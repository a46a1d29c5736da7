/*
 * Holds one examination service DTO, set at construction; the property cannot be reassigned
 * afterward.
 */
using Garviza.Api;
namespace Garviza.SaaS.Core {
  public class ServiceItemPart {

    public ExaminationServiceDTO ExaminationServiceDTO { get; }

    public ServiceItemPart(ExaminationServiceDTO dto) {
      this.ExaminationServiceDTO = dto;
    }
  }
}
