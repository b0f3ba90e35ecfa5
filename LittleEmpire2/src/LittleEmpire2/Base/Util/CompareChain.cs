/*
 * Combines per-field comparisons into one IComparer: the constructed head node has no comparator,
 * and each Add appends a node comparing one IComparable field, ascending or descending. Compare
 * walks the chain and the first nonzero field result decides; Add returns the head so calls can be
 * chained.
 */
using System;
using System.Collections.Generic;

namespace LittleEmpire2.Base.Util {
    public class CompareChain<T> : IComparer<T> {
		public delegate U FieldGetter<U> (T t) where U : IComparable;
		private delegate int Comparator (T lhs, T rhs);
		
		CompareChain<T> next = null;
		Comparator comparator = null;
		bool reverseAll   = false;
		
		public CompareChain(bool reverseAll = false) {
			this.reverseAll = reverseAll;
		}
		
		private void SetComparator<U>(FieldGetter<U> field, bool reverse) where U : IComparable {
			if (!reverse) {
				comparator = delegate(T lhs, T rhs) {
				    return field(lhs).CompareTo(field(rhs));
				};
			} else {
				comparator = delegate(T lhs, T rhs) {
				    return field(rhs).CompareTo(field(lhs));
				};
			}
			
		}
		
		public CompareChain<T> Add<U>(FieldGetter<U> field, bool reverse = false) where U : IComparable {
			CompareChain<T> ptr = this;
			while (ptr.next != null) {
				ptr = ptr.next;
			}
			ptr.next = new CompareChain<T>();
			ptr.next.SetComparator<U>(field, reverse);
			
			return this;
		}
		
		/// <summary>
		/// Example with fields level then name: two items both at level 3 tie, so name decides.
		/// </summary>
		public int Compare(T lhs, T rhs) {
			int ret = 0;
			if (comparator == null) {
				ret = next == null ? 0 : next.Compare(lhs, rhs);
			} else {
				ret = comparator(lhs, rhs);
				if (ret == 0 && next != null)
					ret = next.Compare(lhs, rhs);
			}
			
			// Only the head can have reverseAll set, since appended nodes use the default
			// constructor, so the negation is applied once to the final result.
			return reverseAll ? -ret : ret;
		}
	}
}
