/*
 * Item part that keeps an insurance id and name copied from a DTO.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class InsuranceItemPart 
    {
        /// <summary>
        /// Dto is dereferenced and must not be null.
        /// </summary>
        public InsuranceItemPart(InsuranceDTO dto)
        {
            InsuranceID = dto.Id;
            Name = dto.Name;
        }

        public string InsuranceID { get; }
        public string Name { get; }

    }
}
