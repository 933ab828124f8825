/*
 * Holds two shared filters whose Belongs returns a fixed true or false, ignoring the object passed
 * in.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.Komponenty.kListView
{
	public class FilterStub : IFilter
	{
		public static readonly FilterStub AllFilter = new FilterStub(true);
		public static readonly FilterStub NoneFilter = new FilterStub(false);
		private Boolean _value;

		private FilterStub(Boolean value)
		{
			_value = value;
		}

		public Boolean Belongs(Object o)
		{
			return _value;
		}
	}
}
