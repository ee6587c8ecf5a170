/*
 * Fills a drop-down with OutputSettingMethod members paired with their display text, keeping only
 * members carrying a DispAttribute whose IsDisp is true.
 */
using System;
using System.Linq;
using MileNix.Collections.Generic;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
	public class OutputSettingMethodDropDownList : ComboBoxDropDownListBase<OutputSettingMethod,string>
	{
		public OutputSettingMethodDropDownList ()
		{			
		}
		
		public OutputSettingMethodDropDownList BuildWith ()
		{
			Clear ();
			// Members with no DispAttribute are skipped, because Any is false on an empty
			// sequence.
			Enum<OutputSettingMethod>.Enumerate ().Select (o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DispAttribute> () })
				.Where (o => o.Attribute.Any (a => a.IsDisp))
				.ForEach (o => AddPairItem (o.Member, o.Member.GetDisplayText ()));			
			return this;
		}
	}
}
