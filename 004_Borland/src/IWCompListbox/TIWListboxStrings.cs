/*
 * Keeps a list or combo control's strings and, when the owner is a TIWCustomListbox, keeps the
 * owner's boolean values (indexed like the items) in step with them. Delete, InsertItem and
 * Exchange first change the base list, then shift or swap the owner's values. Other owners get
 * only the base behaviour. CustomSort uses its own quicksort, which moves items only through
 * Exchange, so the values follow every swap during a sort.
 */
namespace IWCompListbox
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Borland.Vcl;

    internal class TIWListboxStrings : TStringList
    {
        protected internal TIWCustomListCombo FOwner;

        protected void QuickSort(int L, int R, TStringListSortCompare SCompare)
        {
            int I = 0;
            int J = 0;
            int P = 0;
            do {
                I = L;
                J = R;
                // Because + binds tighter than >>, this is the midpoint index: L=0, R=5 gives P=2.
                P = L + R >> 1;
                do {
                    while (SCompare(this, I, P) < 0) { I = I + 1; };
                    while (SCompare(this, J, P) > 0) { J = J - 1; };
                    if (I <= J) {
                        Exchange(I, J);
                        // The pivot is tracked by index, not by value, so when a swap moves the
                        // pivot item, P must follow it to its new slot.
                        if (P == I)
                        {
                            P = J;
                        }
                        else if (P == J)
                        {
                            P = I;
                        };
                        I = I + 1;
                        J = J - 1;
                    };
                } while (!(I > J));
                // Only the left part is sorted by recursion; the right part is handled by the
                // outer loop after L moves to I.
                if (L < J)
                    QuickSort(L, J, SCompare);
                L = I;
            } while (!(I >= R));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TIWListboxStrings"/> class.
        /// </summary>
        /// <param name="AOwner">A owner.</param>
        public TIWListboxStrings(TIWCustomListCombo AOwner)
            : base()
        {
            FOwner = AOwner;
        }

        public override void Delete(int Index)
        {
            base.Delete(Index);
            if (FOwner is TIWCustomListbox) {
                // After the removal, each value from Index up moves down one slot, and the freed
                // last slot (now at Count) is set to false.
                for (int i = Index; i <= Count; i++)
                    (FOwner as TIWCustomListbox)[i] = (FOwner as TIWCustomListbox)[i + 1];
                (FOwner as TIWCustomListbox)[Count] = false;
            }
        }

        public override void Exchange(int Index1, int Index2)
        {
            base.Exchange(Index1, Index2);
            if (FOwner is TIWCustomListbox) {
                // Values are swapped only when they differ, because equal values need no change.
                if ((FOwner as TIWCustomListbox)[Index1] && !(FOwner as TIWCustomListbox)[Index2]) {
                    (FOwner as TIWCustomListbox)[Index1] = false;
                    (FOwner as TIWCustomListbox)[Index2] = true;
                } else if (!(FOwner as TIWCustomListbox)[Index1] && (FOwner as TIWCustomListbox)[Index2])
                {
                    (FOwner as TIWCustomListbox)[Index1] = true;
                    (FOwner as TIWCustomListbox)[Index2] = false;
                };
            }
        }

        public override void CustomSort(TStringListSortCompare Compare)
        {
            // A list that is already Sorted, or has fewer than two items, is left as it is.
            if (!(Sorted) && (Count > 1)) {
                Changing();
                QuickSort(0, Count - 1, Compare);
                Changed();
            }
        }

        protected internal override void InsertItem(int Index, string S, object AObject)
        {
            base.InsertItem(Index, S, AObject);
            if (FOwner is TIWCustomListbox) {
                // After the insertion, values from Index up move up one slot. For example,
                // inserting at 1 into a list that now has 4 items copies 2 into 3, then 1 into 2,
                // and then clears 1.
                for (int i = Count - 1; i >= Index + 1; i--)
                    (FOwner as TIWCustomListbox)[i] = (FOwner as TIWCustomListbox)[i - 1];
                (FOwner as TIWCustomListbox)[Index] = false;
            };
        }
    }
}
