/*
 * Keeps a list control's per-item boolean flags, read and written through the owner's indexer when
 * the owner is a TIWCustomListbox, aligned with string positions during insert, delete and
 * exchange. CustomSort uses its own QuickSort built on Exchange, so flags follow their strings
 * through a sort.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;

namespace IWCompListbox
{
    internal partial class TIWStringList2 : TStringList
    {
        /// <summary>
        /// Set once by the constructor; flag upkeep applies only when it is a TIWCustomListbox.
        /// </summary>
        protected internal TIWCustomListCombo FOwner;

        /// <summary>
        /// Shifts flags up from the end to make room. Inserting at 1 into 3 items (now 4) copies
        /// flag 2 to 3 and flag 1 to 2, then clears flag 1.
        /// </summary>
        protected internal override void InsertItem(int Index, string S, object AObject)
        {
            base.InsertItem(Index, S, AObject);
            if (FOwner is TIWCustomListbox)
            {
                for (int I = Count - 1; I >= Index + 1; I--)
                {
                    (FOwner as TIWCustomListbox)[I] = (FOwner as TIWCustomListbox)[I - 1];
                }
                (FOwner as TIWCustomListbox)[Index] = false;
            }
        }

        /// <summary>
        /// Hoare-style partition around the item at index P; it recurses on the left part and loops
        /// on the right.
        /// </summary>
        protected internal void QuickSort(int L, int R, TStringListSortCompare SCompare)
        {
            int I;
            do
            {
                I = L;
                int J = R;
                int P = checked(L + R) >>> 1;
                do
                {
                    while (SCompare(this, I, P) < 0)
                    {
                        I = checked(I + 1);
                    }
                    while (SCompare(this, J, P) > 0)
                    {
                        J = checked(J - 1);
                    }
                    if (I <= J)
                    {
                        Exchange(I, J);
                        // The pivot is compared by index, so when Exchange moves the pivot item, P
                        // follows it to its new position.
                        if (P == I)
                        {
                            P = J;
                        }
                        else if (P == J)
                        {
                            P = I;
                        }
                        I = checked(I + 1);
                        J = checked(J - 1);
                    }
                }
                while (I <= J);
                if (L < J)
                {
                    QuickSort(L, J, SCompare);
                }
                L = I;
            }
            while (I < R);
        }

        public TIWStringList2(TIWCustomListCombo AOwner)
        {
            FOwner = AOwner;
        }

        /// <summary>
        /// Shifts flags down over the deleted position and clears the last.
        /// </summary>
        override public void Delete(int Index)
        {
            base.Delete(Index);
            if (FOwner is TIWCustomListbox)
            {
                for (int I = Index; I <= Count; I++)
                {
                    (FOwner as TIWCustomListbox)[I] = (FOwner as TIWCustomListbox)[I + 1];
                }
                (FOwner as TIWCustomListbox)[Count] = false;
            }
        }

        /// <summary>
        /// Flags are swapped only when they differ; equal flags need no change.
        /// </summary>
        override public void Exchange(int Index1, int Index2)
        {
            base.Exchange(Index1, Index2);
            if (FOwner is TIWCustomListbox)
            {
                if ((FOwner as TIWCustomListbox)[Index1] && !(FOwner as TIWCustomListbox)[Index2])
                {
                    (FOwner as TIWCustomListbox)[Index1] = false;
                    (FOwner as TIWCustomListbox)[Index2] = true;
                }
                else if (!(FOwner as TIWCustomListbox)[Index1] && (FOwner as TIWCustomListbox)[Index2])
                {
                    (FOwner as TIWCustomListbox)[Index1] = true;
                    (FOwner as TIWCustomListbox)[Index2] = false;
                }
            }
        }

        /// <summary>
        /// Skipped when the list is kept Sorted or has fewer than 2 items; Changing and Changed
        /// wrap the whole sort.
        /// </summary>
        override public void CustomSort(TStringListSortCompare Compare)
        {
            if (!Sorted && Count > 1)
            {
                Changing();
                QuickSort(0, Count - 1, Compare);
                Changed();
            }
        }

        static TIWStringList2()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox.Units.IWCompListbox).TypeHandle);
        }
    }
}
