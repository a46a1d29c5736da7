/*
 * Pairs an insurance identifier with a number; [Serializable] allows runtime serialization.
 */
using SolmeTix;
using System;

namespace Garviza.Api
{
    [Serializable]
    public class DmsNumber
    {
        public string InsuranceId { get; set; }
        public string Number { get; set; }
    }
}
