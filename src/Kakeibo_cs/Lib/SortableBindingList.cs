/*
 * A binding list that sorts its items in place by one property and records the property and
 * direction so that the sort-state overrides can report them. ApplySort exposes the protected sort
 * to callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Kakeibo_cs.Lib {
	public class SortableBindingList<T> : BindingList<T> {
		private bool isSortedValue;
		private PropertyDescriptor sortPropertyValue;
		private ListSortDirection sortDirectionValue;

		public void ApplySort(PropertyDescriptor prop, ListSortDirection direction) {
			ApplySortCore(prop, direction);
		}

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
			List<T> list = (List<T>)Items;
			// Nulls are placed last in both directions, because the sign is applied only when both
			// values are present. Property types that are neither IComparable nor int? compare as
			// equal.
			list.Sort((T x, T y) => {
				if(prop.GetValue(x) == null) {
					return (prop.GetValue(y) == null) ? 0 : 1;
				} else if(prop.GetValue(y) == null) {
					return -1;
				} else {
					int sign = (direction == ListSortDirection.Descending) ? -1 : 1;
					
					if(prop.PropertyType.GetInterface("IComparable") != null) {
						return ((IComparable)prop.GetValue(x)).CompareTo(prop.GetValue(y)) * sign;
					}
					// Reached for int? properties. Example: x = 5, y = 3, descending gives (5 - 3)
					// × -1 = -2, so x sorts first.
					if(prop.PropertyType == typeof(int?)) {
						return ((int)prop.GetValue(x) - (int)prop.GetValue(y)) * sign;
					}
					return 0;
				}
			});

			isSortedValue = true;
			this.sortPropertyValue = prop;
			this.sortDirectionValue = direction;
		}

		protected override bool SupportsSortingCore {
			get { return true; }
		}
		protected override bool IsSortedCore {
			get { return this.isSortedValue; }
		}
		protected override PropertyDescriptor SortPropertyCore {
			get { return this.sortPropertyValue; }
		}
		protected override ListSortDirection SortDirectionCore {
			get { return this.sortDirectionValue; }
		}
	}
}
