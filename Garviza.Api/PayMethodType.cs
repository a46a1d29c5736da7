/*
 * Bit-flag pay methods that can be OR-combined, e.g. OMS | DMS = 3.
 */
using System;

namespace Garviza.Api
{
	[Flags]
	public enum PayMethodType
	  {
	    OMS = 1,
	    DMS = 2,
	    CHARGEABLE = 4,
	    BUDGET = 5,
	  }
}
