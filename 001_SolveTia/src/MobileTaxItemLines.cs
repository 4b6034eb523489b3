/*
 * Keeps tax item lines in a list keyed by Index. Update finds the first line whose Index matches
 * and replaces it in place, so it keeps its position. If no line matches, the item is appended.
 */
using System;
using System.Collections.Generic;

public class MobileTaxItemLines : List<MobileTaxItemLine> {
	private class TaxItemLineComparer : IComparer<MobileTaxItemLine> {
		#region IComparer Members

		public int Compare(MobileTaxItemLine x, MobileTaxItemLine y){
			if (x.Index < y.Index)
				return -1;
			else if (x.Index == y.Index)
				return 0;
			else
				return 1;
		}

		#endregion
	}

	public static int Compare(MobileTaxItemLine x, MobileTaxItemLine y) {
		// Use the TaxItemLineComparer comparer
		TaxItemLineComparer comparer = new TaxItemLineComparer();

		return comparer.Compare(x, y);
	}

	public void Update(MobileTaxItemLine Item) {
		int i = this.GetIndex(Item);

		if (i >= 0) {
			this.RemoveAt(i);
			this.Insert(i, Item);
		}
		else {
			this.Add(Item);
		}
	}

	private int GetIndex(MobileTaxItemLine Item) {
	int i = -1;

		// This linear scan stops at the first match, so when Index values repeat, the later
		// duplicates are never replaced.
		for (int j = 0; j < this.Count; j++) {
			if (MobileTaxItemLines.Compare(Item, this[j]) == 0)
			{
				i = j;
				break;
			}
		}
		return i;
	}
}
