/*
 * Gives entities identity by Guid: two objects are equal only when their runtime types match
 * exactly and their Guids are equal, and hashing uses the Guid alone.
 */
using Syvotec.MobileFramework.Core.Modelo.POCO;
using System;

namespace BrilaRix.Core.Modelo.POCO
{
	public class BaseGuidPOCO :BasePOCO
	{
		public Guid Guid { get; set; }

		public override bool Equals(object obj)
		{
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false; //Not equals
			}

			BaseGuidPOCO baseGuidPOCO = (BaseGuidPOCO)obj;
			return this.Guid.Equals(baseGuidPOCO.Guid);
		}

		public override int GetHashCode()
		{
			return this.Guid.GetHashCode();
		}
	}
}
