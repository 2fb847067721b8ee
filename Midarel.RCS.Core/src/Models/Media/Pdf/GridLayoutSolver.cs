/*
 * Turns a sheet layout description into calls on an AdvantageGridManager. Create first sorts the
 * layout's cell entries. It then removes entries marked hidden, together with entries lying
 * entirely within their hidden columns or rows, and offsets the coordinates of the remaining
 * entries. Each remaining entry is then written in a fixed order: page break, column width,
 * borders, merge, vertical alignment, value, picture. Print options come last and are applied only
 * when enabled.
 */
using System;
using System.Drawing;

using Midarel.RCS.Models.Media.Excel;
using Midarel.RCS.Models.Media.Excel.Layouts;

namespace Midarel.RCS.Models.Media.Pdf
{
    /// <summary>
    /// 表示やスタイルの設定
    /// </summary>
    public class GridLayoutSolver
    {
        private AdvantageGridManager _manager;
        private SheetLayoutEntity _layout;

        public GridLayoutSolver(AdvantageGridManager manager, SheetLayoutEntity layout)
        {
            this._manager = manager;
            this._layout = layout;
        }

        /// <summary>
        /// 構成を元にしてスタイルを決める
        /// </summary>
        public void Create()
        {
            CellFormatCollection cellLayout = GetOutputLayout();
            for (int i = 0; i < cellLayout.Count; i++)
            {
                SetCellData(cellLayout[i]);
            }
            if (this._layout.PrintOptions.Enabled)
            {
                SetPrintOptions(this._layout.PrintOptions);
            }
        }

        /// <summary>
        /// 値やスタイルの設定より先に不可視セルを削除しておく
        /// </summary>
        private CellFormatCollection GetOutputLayout()
        {
            CellFormatCollection clone = this._layout.Items;
            //セルを並び替え
            clone.Sort();
            //不要なセルを除外しつつ列・行それぞれで行数分回す
            for (int i = 0; i <= clone.Count - 1; i++)
            {
                // Removals inside the helpers shrink the collection and move i back, so the bound
                // is checked again here before indexing.
                int index = i;
                if (index >= clone.Count)
                {
                    break;
                }
                CellFormatEntity hiddenCell = clone[index];
                if (!hiddenCell.Visible)
                {
                    // Removes hiddenCell and every entry whose columns fall inside it, offsets the
                    // rest, and returns an index one before hiddenCell's old slot so the loop's
                    // increment lands on the entry that followed it.
                    i = AdjustColumnVisibility(clone, hiddenCell, i);
                }
                //この行の位置を変更しないでください（不正な構成配置になります）
                if (!hiddenCell.RowVisible)
                {
                    // hiddenCell.Visible tells whether hiddenCell is still in the collection. If
                    // its column was hidden, it was already removed above, so ApplyHiddenRows only
                    // offsets or removes the others; otherwise AdjustRowVisibility removes
                    // hiddenCell as well.
                    i = hiddenCell.Visible ? AdjustRowVisibility(clone, hiddenCell, i) : ApplyHiddenRows(clone, hiddenCell, i);
                }
            }
            return clone;
        }

        /// <summary>
        /// 不可視列に要素が含まれるならば不可視列をなくす
        /// </summary>
        /// <returns>不可視列分の１--</returns>
        private int AdjustColumnVisibility(CellFormatCollection cellFormatCollection, CellFormatEntity hiddenCell, int i)
        {
            // Other entries are tested against hiddenCell by columns only, whatever their rows. An
            // entry whose columns lie inside the hidden columns is removed, and any other entry is
            // offset. For example, with hidden columns 2–3, an entry at 2–3 is removed and one at
            // 5–6 is passed a column offset of -2.
            for (int j = 0; j <= cellFormatCollection.Count - 1; j++)
            {
                if (i != j)
                {
                    int comparison = j;
                    CellFormatEntity targetCell = cellFormatCollection[comparison];
                    if (ContainsHiddenColumns(hiddenCell, targetCell))
                    {
                        if (comparison < i)
                        {
                            //コレクションサイズ確認用
                            i--;
                        }
                        // Stepping j back revisits the slot that the removal just refilled;
                        // removing before i also moves hiddenCell down one slot, hence the i--
                        // above.
                        j--;
                        cellFormatCollection.RemoveAt(comparison);
                    }
                    else
                    {
                        OffsetNumberOfHiddenColumns(hiddenCell, targetCell);
                    }
                }
            }
            // i still points at hiddenCell, which is removed last; the decrement keeps the
            // caller's next i++ on the following entry.
            cellFormatCollection.RemoveAt(i);
            i--;
            return i;
        }

        /// <summary>
        /// 不可視行に要素が含まれるならば不可視行をなくす
        /// </summary>
        /// <returns>不可視行分の１--</returns>
        private int AdjustRowVisibility(CellFormatCollection cellFormatCollection, CellFormatEntity hiddenCell, int i)
        {
            // Same procedure as AdjustColumnVisibility, applied to row ranges; entries are tested
            // by rows only.
            for (int j = 0; j <= cellFormatCollection.Count - 1; j++)
            {
                if (i != j)
                {
                    int comparison = j;
                    CellFormatEntity targetCell = cellFormatCollection[comparison];
                    if (ContainsHiddenRows(hiddenCell, targetCell))
                    {
                        if (comparison < i)
                        {
                            //コレクションサイズ確認用
                            i--;
                        }
                        j--;
                        cellFormatCollection.RemoveAt(comparison);
                    }
                    else
                    {
                        OffsetNumberOfHiddenRows(hiddenCell, targetCell);
                    }
                }
            }
            cellFormatCollection.RemoveAt(i);
            i--;
            return i;
        }

        /// <summary>
        /// 既に除外されたセルの不可視行を他のセルに適用する
        /// </summary>
        private int ApplyHiddenRows(CellFormatCollection cellFormatCollection, CellFormatEntity hiddenCell, int i)
        {
            // There is no i != j skip here because AdjustColumnVisibility has already removed
            // hiddenCell, so every remaining entry is tested. Removing at or before i decrements i
            // so the caller's loop resumes after the removed slot.
            for (int j = 0; j <= cellFormatCollection.Count - 1; j++)
            {
                CellFormatEntity targetCell = cellFormatCollection[j];
                if (ContainsHiddenRows(hiddenCell, targetCell))
                {
                    if (j <= i)
                    {
                        i--;
                    }
                    cellFormatCollection.RemoveAt(j);
                    j--;
                }
                else
                {
                    OffsetNumberOfHiddenRows(hiddenCell, targetCell);
                }
            }
            return i;
        }

        /// <summary>
        /// True when the target's columns lie within the hidden columns, both ends inclusive:
        /// hidden 2–5 with target 3–4 gives true, and target 3–6 gives false.
        /// </summary>
        private bool ContainsHiddenColumns(CellFormatEntity hiddenCell, CellFormatEntity targetCell)
        {
            return hiddenCell.FirstColumn <= targetCell.FirstColumn && !(hiddenCell.LastColumn < targetCell.LastColumn);
        }

        private bool ContainsHiddenRows(CellFormatEntity hiddenCell, CellFormatEntity targetCell)
        {
            return hiddenCell.FirstRow <= targetCell.FirstRow && !(hiddenCell.LastRow < targetCell.LastRow);
        }

        /// <summary>
        ///不可視列の指定
        ///具体的には対象セルのスタート列が[Start,End]（両方を含む）の値か？
        ///対象セルのエンド列が[Start,End]内にあるか？
        ///対象セルの双方が不可視列の範囲外に位置しているかどうか？が必要になる
        /// </summary>
        private void OffsetNumberOfHiddenColumns(CellFormatEntity hiddenCell, CellFormatEntity targetCell)
        {
            // Case 1, the target spans the whole hidden range: its last column is pulled in by the
            // hidden width, so hidden 3–4 inside target 1–6 calls OffsetLast(-2).
            if (ContainsHiddenColumns(targetCell, hiddenCell))
            {
                targetCell.OffsetLast(-(hiddenCell.LastColumn - hiddenCell.FirstColumn + 1), 0);
                return;
            }
            // Case 2, the target starts inside the hidden range and ends after it; for example,
            // hidden 2–3 with target 3–6 calls OffsetFirst(1). The following Offset reads
            // FirstColumn after OffsetFirst has run.
            if (Range.Within(targetCell.FirstColumn, hiddenCell.FirstColumn, hiddenCell.LastColumn))
            {
                targetCell.OffsetFirst(hiddenCell.LastColumn - targetCell.FirstColumn + 1, 0);
                targetCell.Offset(-(targetCell.FirstColumn - hiddenCell.FirstColumn), 0);
                return;
            }
            // Case 3, the target starts before the hidden range and ends inside it: hidden 3–5
            // with target 1–4 calls OffsetLast(-2). Case 4, a target wholly to the right, is
            // shifted by the hidden width; targets wholly to the left are untouched.
            bool lastColumnEqualsOrBig = Range.Within(targetCell.LastColumn, hiddenCell.FirstColumn, hiddenCell.LastColumn);
            if (lastColumnEqualsOrBig)
            {
                targetCell.OffsetLast(-(targetCell.LastColumn - hiddenCell.FirstColumn + 1), 0);
            }
            else
            {
                if (hiddenCell.LastColumn < targetCell.LastColumn)
                {
                    targetCell.Offset(-(hiddenCell.LastColumn - hiddenCell.FirstColumn + 1), 0);
                }
            }
        }

        /// <summary>
        /// Row counterpart of OffsetNumberOfHiddenColumns, with the same four cases and the deltas
        /// applied to rows.
        /// </summary>
        private void OffsetNumberOfHiddenRows(CellFormatEntity hiddenCell, CellFormatEntity targetCell)
        {
            if (ContainsHiddenRows(targetCell, hiddenCell))
            {
                targetCell.OffsetLast(0, -(hiddenCell.LastRow - hiddenCell.FirstRow + 1));
                return;
            }
            if (Range.Within(targetCell.FirstRow, hiddenCell.FirstRow, hiddenCell.LastRow))
            {
                targetCell.OffsetFirst(0, hiddenCell.LastRow - targetCell.FirstRow + 1);
                targetCell.Offset(0, -(targetCell.FirstRow - hiddenCell.FirstRow));
                return;
            }
            if (Range.Within(targetCell.LastRow, hiddenCell.FirstRow, hiddenCell.LastRow))
            {
                targetCell.OffsetLast(0, -(targetCell.LastRow - hiddenCell.FirstRow + 1));
                return;
            }
            if (hiddenCell.LastRow < targetCell.LastRow)
            {
                targetCell.Offset(0, -(hiddenCell.LastRow - hiddenCell.FirstRow + 1));
            }
        }

        /// <summary>
        /// セルに指定されて値を入力する
        /// </summary>
        private void SetCellData(CellFormatEntity cell)
        {
            // Entries without a range are skipped entirely, including their picture and page
            // break.
            if (String.IsNullOrEmpty(cell.Range))
            {
                return;
            }
            SetPageBreak(cell);
            // A width of 0 or less leaves the columns as they are.
            if (cell.Appearance.Size.Width > 0)
            {
                SetColumnWidth(cell.FirstColumn, cell.LastColumn, cell.Appearance.Size.Width);
            }
            // A BorderIndex of 0 or less means no border is drawn.
            if (cell.Appearance.BorderIndex > 0)
            {
                SetBorderStyle(cell.Range, cell.Appearance);
            }
            if (cell.Appearance.Merge)
            {
                MergeRange(cell.Range);
            }
            // Order matters: the merge comes before the value so that the merged cell receives it,
            // and alignment comes before the value, as SetTextStyle notes.
            SetTextStyle(cell);
            SetValue(cell);
            SetPicture(cell);
        }

        private void SetColumnWidth(int firstIndex, int lastIndex, float width)
        {
            this._manager.SetColumnWidth(firstIndex, lastIndex, width);
        }

        public void SetBorderStyle(string range, CellAppearanceEntity appearance)
        {
            // The integer codes are cast straight to the enums, and BorderColor is parsed with
            // ColorTranslator.FromHtml, for example "#FF0000".
            this._manager.SetBorderStyle(range, (BorderLineIndex)appearance.BorderIndex, (BorderLineStyle)appearance.BorderStyle, ColorTranslator.FromHtml(appearance.BorderColor));
        }

        private void SetTextStyle(CellFormatEntity cell)
        {
            //Advantageは値代入後にstyleを変更しても適用されないので、最初にここで設定する。
            this._manager.SetAlignment(cell.Range, cell.Text.VerticalAlignment);
        }

        private void SetValue(CellFormatEntity cell)
        {
            // The check reads Text.Value, while the value written comes from cell.Value.
            if (String.IsNullOrEmpty(cell.Text.Value))
            {
                return;
            }

            var value = cell.Value;
            //フォーマット文字列のある数値はnull文字だと、例外が発生して動作しない。
            if (value is float && !String.IsNullOrWhiteSpace(cell.Text.FormatString))
            {
                // For example, FormatString "{0:N2}" with 1234.5 gives "1,234.50" under an en-US
                // culture.
                value = String.Format(cell.Text.FormatString, (float)value);
            }

            //'はエスケープを意味するが、excelで使われているため、明示的に削除
            if (value.ToString().StartsWith("'"))
            {
                // For example, "'0123" is written as "0123"; only the first apostrophe is removed.
                value = value.ToString().Substring(1);
            }

            // Writes the same value into every position of the range, column by column. With Merge
            // set, it stops after the top-left position, which the merged cell covers.
            for (int i = cell.FirstColumn; i <= cell.LastColumn; i++)
            {
                for (int j = cell.FirstRow; j <= cell.LastRow; j++)
                {
                    this._manager.SetValue(i, j, value, cell.Text.Family, cell.Text.Bold, cell.Text.Size, ColorTranslator.FromHtml(cell.Text.Color), cell.Text.HorizontalAlignment, cell.Text.VerticalAlignment);
                    //結合した場合、重複する値を回避
                    if (cell.Appearance.Merge)
                    {
                        return;
                    }
                }
            }
        }

        private void SetPicture(CellFormatEntity cell)
        {
            // Image.Data takes precedence over a file path. Data pictures are registered for
            // auto-fit and merged to the last column at save, while file pictures are not. Only
            // the range's top-left position receives the picture.
            if (cell.Image.Data == null && !cell.Image.FileExists())
            {
                return;
            }
            if (cell.Image.Data != null)
            {
                this._manager.SetPicture(cell.FirstColumn, cell.FirstRow, cell.Image.Data, cell.Image.Zoom, true);
            }
            else
            {
                this._manager.SetPicture(cell.FirstColumn, cell.FirstRow, cell.Image.FilePath, cell.Image.Zoom);
            }
        }

        private void SetPageBreak(CellFormatEntity cell)
        {
            // No gap is added on the first row, even when PageBreak is set.
            if (cell.PageBreak > 0 && cell.FirstRow > 0)
            {
                this._manager.SetPageBreak(cell.FirstColumn, cell.FirstRow);
            }
        }

        private void SetPrintOptions(SheetPrintOptionsEntity optionSetting)
        {
            this._manager.SetPrintMargins(optionSetting.LeftMargin, optionSetting.TopMargin, optionSetting.RightMargin, optionSetting.BottomMargin);
            this._manager.SetPaperSizes(optionSetting.PaperSize);
            this._manager.SetOrientation(optionSetting.Orientation);
        }

        private void MergeRange(string range)
        {
            this._manager.MergeRange(range);
        }
    }
}
