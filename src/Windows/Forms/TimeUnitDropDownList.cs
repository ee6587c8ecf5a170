/*
 * BuildWith clears the list, then adds each TimeUnit member marked by a DispAttribute with IsDisp
 * true, paired with its display text.
 */
using System;
using System.Linq;
using MileNix.Collections.Generic;
using MileNix.Linq;


namespace MileNix.Windows.Forms
{
	public class TimeUnitDropDownList : ComboBoxDropDownListBase<TimeUnit,string>
	{
		public TimeUnitDropDownList ()
		{
		}
		
		public TimeUnitDropDownList BuildWith ()
		{
			Clear ();
			Enum<TimeUnit>.Enumerate ().Select (o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DispAttribute> () })
				.Where (o => o.Attribute.Any (a => a.IsDisp))
				.ForEach (o => AddPairItem (o.Member, o.Member.GetDisplayText ()));			
			// Returning the list itself lets construction and building be chained.
			return this;
		}
		
	}
}
