/*
 * Builds a PDF report from a single Infragistics grid and addresses it like a spreadsheet, by
 * column and row index. Callers can write text, pictures, borders, merges, widths and page
 * settings in any order. Columns, rows and cells are created on demand through GetCell, which also
 * resolves a coordinate inside a merged cell to the cell that covers it. Private lists and
 * dictionaries record what was added, and Save runs the placeholder, picture-merge and page-size
 * steps over that state before publishing. Each instance owns one report with one section and one
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Midarel.RCS.Models.Media.Excel;
using GraphColor = Infragistics.Documents.Reports.Graphics.Color;

namespace Midarel.RCS.Models.Media.Pdf
{
    /// <summary>
    /// Infragisticsの様々な機能を使って帳票を生成
    /// </summary>
    public class AdvantageGridManager : Midarel.RCS.Models.Media.Pdf.IGridManager
    {
        /// <summary>
        /// One report, one section and one grid, created together in the constructor; every cell of
        /// the output lives in this grid.
        /// </summary>
        private Report _report;
        private ISection _section;
        private IGrid _grid;
        //フォントキャッシュ
        private Infragistics.Documents.Reports.Graphics.Font _recentlyFont;
        //ブラシキャッシュ
        private Infragistics.Documents.Reports.Graphics.SolidColorBrush _recentlyBrush;
        /// <summary>
        /// Style built from the cached font and brush, returned again while both stay unchanged.
        /// </summary>
        private Infragistics.Documents.Reports.Report.Text.Style _recentlyStyle;
        /// <summary>
        /// Index-addressable lists of the grid's columns and rows, grown in order by FillColumn and
        /// FillRow so that entry N is the Nth one added.
        /// </summary>
        private List<IGridColumn> _columns = new List<IGridColumn>();
        private List<IGridRow> _rows = new List<IGridRow>();
        /// <summary>
        /// Keyed by the top-left position of each cell actually created; merged areas are found
        /// through spans, not extra entries. Lookups rely on Position instances being shared per
        /// coordinate, since Position defines no equality of its own.
        /// </summary>
        private Dictionary<Position, IGridCell> _cellMap = new Dictionary<Position, IGridCell>();
        //全てのテキストコレクション
        private Dictionary<Position, string> _textTable = new Dictionary<Position, string>();
        //画像が追加された全てのセル
        private Dictionary<Position, IGridCell> _autoFitImageCell = new Dictionary<Position, IGridCell>();
        /// <summary>
        /// Largest bitmap height times zoom seen so far; SetPageSize makes the page at least this
        /// tall.
        /// </summary>
        private float _maximumImageHeight;

        /// <summary>
        /// ブックを生成
        /// </summary>
        public AdvantageGridManager()
        {
            _report = new Report();
            _section = _report.AddSection();
            _grid = _section.AddGrid();
        }

        /// <summary>
        /// ブックを保存
        /// </summary>
        public void Save(string filePath)
        {
            // PrepareSave must run first: it adds the placeholders, merges and page size that
            // Publish then writes.
            PrepareSave();
            this._report.Publish(filePath, FileFormat.PDF);
        }

        /// <summary>
        /// 保存の準備
        /// </summary>        
        private void PrepareSave()
        {
            //空行に大きさを与え、列に大きさを与え、ページを生成する
            AddPlaceHolder();
            // Auto-fit pictures are merged only now, once the column count is final, so each span
            // reaches the last column that exists at save time.
            AutofitImageCell();
            // Runs last, so the width sums every column width set by then.
            SetPageSize();
        }

        /// <summary>
        /// A row counts as filled only when a cell at that position exists and text or an auto-fit
        /// picture was added to it; other image-only or empty cells do not count.
        /// </summary>
        private bool ExistsCellInRow(int row)
        {
            for (int col = 0; col <= this._columns.Count - 1; col++)
            {
                Position pos = Position.GetOrCreate(col, row);
                // Both checks use the exact position, so a row covered only by a merged cell from
                // a row above still counts as empty and gets placeholders.
                if (this._cellMap.ContainsKey(pos) && (this._textTable.ContainsKey(pos) || this._autoFitImageCell.ContainsKey(pos)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 空行にプレースホルダを付ける
        /// </summary>
        private void AddPlaceHolder()
        {
            // Visits only rows created so far; indexes past the last touched row never exist.
            for (int row = 0; row <= this._rows.Count - 1; row++)
            {
                if (ExistsCellInRow(row))
                {
                    continue;
                }
                AddPlaceHolder(row);
            }
        }

        /// <summary>
        /// Adds a fixed gap of height 10 in each column so an otherwise empty row still takes
        /// vertical space. A position inside a merged cell adds the gap to that merged cell, and
        /// missing cells are created through GetCell.
        /// </summary>
        private void AddPlaceHolder(int row)
        {
            for (int col = 0; col <= this._columns.Count - 1; col++)
            {
                Position pos = Position.GetOrCreate(col, row);
                IGridCell cell = GetCell(pos);
                cell.AddGap().Height = new FixedHeight(10F);
            }
        }

        /// <summary>
        /// 画像があるセルを横に拡張する
        /// </summary>
        private void AutofitImageCell()
        {
            // Merges from the picture's column through the last column on the same row. For
            // example, a picture at column 2 in a six-column grid gets ColSpan 4; RowSpan is reset
            // to 1, replacing any earlier vertical merge of that cell.
            foreach (Position pos in this._autoFitImageCell.Keys)
            {
                MergeRange(pos.Column, pos.Row, this._columns.Count - 1, pos.Row);
            }
        }

        /// <summary>
        /// ページのサイズを設定
        /// </summary>
        private void SetPageSize()
        {
            // Only FixedWidth columns count; columns still at MaxWidth add nothing. For example,
            // widths 50 and 80 plus one MaxWidth column give 130.
            float totalWidth = this._columns.Select(column => column.Width).OfType<FixedWidth>().Select(@fixed => @fixed.Value).Sum();
            // With no fixed width at all, the page size already on the section stays untouched.
            if (totalWidth != 0)
            {
                // Continuing the example, paddings of 50 on the left and on the right make the
                // page 230 wide, replacing the width of any paper size chosen earlier.
                float width = totalWidth + this._section.PagePaddings.Left + this._section.PagePaddings.Right;
                // Height keeps the current page height unless a picture was taller.
                float height = Math.Max(_maximumImageHeight, _section.PageSize.Height);
                this._section.PageSize = new PageSize(width, height);
            }
        }

        /// <summary>
        ///  列の幅を設定
        /// </summary>
        /// <param name="firstIndex"></param>
        /// <param name="lastIndex"></param>
        /// <param name="width"></param>		
        public void SetColumnWidth(int firstIndex, int lastIndex, float width)
        {
            // Creates columns up to lastIndex if needed; when firstIndex exceeds lastIndex nothing
            // changes.
            for (int columnIndex = firstIndex; columnIndex <= lastIndex; columnIndex++)
            {
                IGridColumn column = GetColumn(columnIndex);
                // The input is multiplied by 10, so a width of 8.5 becomes a fixed width of 85;
                // these are the values SetPageSize sums.
                column.Width = new FixedWidth(width * 10);
            }
        }

        /// <summary>
        /// セルに値を入力
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="value"></param>
        /// <param name="family"></param>
        /// <param name="bold"></param>
        /// <param name="size"></param>
        /// <param name="color"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="verticalAlignment"></param>	
        public void SetValue(int columnIndex, int rowIndex, object value, string family, bool bold, float size, Color color, int horizontalAlignment, int verticalAlignment)
        {
            Position pos = Position.GetOrCreate(columnIndex, rowIndex);
            AddText(pos, value, family, bold, size, color, horizontalAlignment, verticalAlignment);
        }

        private void AddText(Position position, object value, string family, bool bold, float size, Color color, int horizontalAlignment, int verticalAlignment)
        {
            // Creates the cell, and any uncovered cells to its left, when missing; a position
            // inside a merged cell yields the merged cell.
            IGridCell cell = GetCell(position);
            IText text = cell.AddText();
            string valueStr;
            // value must not be null, because ToString is called unconditionally.
            valueStr = value.ToString();
            // Without a font family the text gets no explicit style, so bold, size and color are
            // ignored as well.
            if (string.IsNullOrEmpty(family))
            {
                text.AddContent(valueStr);
            }
            else
            {
                text.AddContent(valueStr, GetTextStyle(family, bold, size, color));
            }
            // Recording the text makes ExistsCellInRow treat the row as filled. Dictionary.Add
            // throws if this position already received text, so each position takes one value.
            this._textTable.Add(position, valueStr);
            //配置設定
            Alignment horizontal = IntToHorizontalAlignment(horizontalAlignment);
            Alignment vertical = IntToVerticalAlignment(verticalAlignment);
            text.Alignment = new TextAlignment(horizontal, vertical);
        }

        //フォントキャッシュ（パターンが限られているならば）による性能の改善
        private Infragistics.Documents.Reports.Report.Text.Style GetTextStyle(string family, bool bold, float size, Color color)
        {
            // Set whenever the font or the brush changed, so a new Style is built; otherwise the
            // previous Style object is returned.
            bool newFont = false;
            Infragistics.Documents.Reports.Graphics.Font font;
            // A one-entry cache: only the most recent font is remembered, so alternating between
            // two fonts builds a new one on every call.
            if (this._recentlyFont == null || this._recentlyFont.Name != family
                || this._recentlyFont.Bold != bold || this._recentlyFont.Size != size)
            {
                Infragistics.Documents.Reports.Graphics.FontStyle style = bold ? Infragistics.Documents.Reports.Graphics.FontStyle.Bold : Infragistics.Documents.Reports.Graphics.FontStyle.Regular;
                font = this._recentlyFont = new Infragistics.Documents.Reports.Graphics.Font(family, size, style);
                newFont = true;
            }
            else
            {
                font = this._recentlyFont;
            }
            Infragistics.Documents.Reports.Graphics.SolidColorBrush brush;
            // Colors are compared channel by channel. For example, the same family, weight and
            // size with only a new color reuses the font but builds a new brush and a new Style.
            if (this._recentlyBrush == null || this._recentlyBrush.Color.A != color.A || this._recentlyBrush.Color.R != color.R
                || this._recentlyBrush.Color.G != color.G || this._recentlyBrush.Color.B != color.B)
            {
                brush = this._recentlyBrush = new Infragistics.Documents.Reports.Graphics.SolidColorBrush(new Infragistics.Documents.Reports.Graphics.Color(color));
                // The flag means the style must be rebuilt, so a brush change sets it too.
                newFont = true;
            }
            else
            {
                brush = this._recentlyBrush;
            }
            if (newFont)
            {
                return this._recentlyStyle = new Infragistics.Documents.Reports.Report.Text.Style(font, brush);
            }
            else
            {
                return this._recentlyStyle;
            }
        }

        /// <summary>
        /// 配置を設定（縦方向のみ）
        /// </summary>
        public void SetAlignment(string regionString, int vertical)
        {
            Region region = Region.Parse(regionString);
            //結合の有無に関わらず（単一のセルも）横軸の文字セットを反映
            for (int rowIndex = region.FirstRow; rowIndex <= region.LastRow; rowIndex++)
            {
                for (int columnIndex = region.FirstColumn; columnIndex <= region.LastColumn; columnIndex++)
                {
                    Position pos = Position.GetOrCreate(columnIndex, rowIndex);
                    IGridCell cell = GetCell(pos);
                    // Only vertical alignment is set on the cell; horizontal alignment is applied
                    // to each text in AddText. Positions inside a merged cell resolve to the same
                    // merged cell, which is then set repeatedly.
                    cell.Alignment.Vertical = IntToVerticalAlignment(vertical);
                }
            }
        }

        /// <summary>
        /// Accepts 1, 2, 3 and -1; any other value throws ArgumentException.
        /// </summary>
        private Alignment IntToHorizontalAlignment(int alignmentValue)
        {
            switch (alignmentValue)
            {
                case 2: //中央
                    return Alignment.Center;
                case 1: //左
                    return Alignment.Left;
                case 3: //右
                    return Alignment.Right;
                case -1: //上下方向に決める場合の左寄せ
                    return Alignment.Left;
                default:
                    throw new ArgumentException("無効な配置方法です。", nameof(alignmentValue));
            }
        }

        /// <summary>
        /// Accepts 0, 1, 2 and -1. Here 0 means middle, while the horizontal mapping throws on 0.
        /// </summary>
        private Alignment IntToVerticalAlignment(int alignmentValue)
        {
            switch (alignmentValue)
            {
                case 1:  //上
                    return Alignment.Top;
                case 0:  //中央
                    return Alignment.Middle;
                case 2:  //下
                    return Alignment.Bottom;
                case -1: //横方向に決める場合の上寄せ
                    return Alignment.Top;
                default:
                    throw new ArgumentException("無効な配置方法です。", nameof(alignmentValue));
            }
        }

        public void SetBorderStyle(string regionString, BorderLineIndex borderIndex, BorderLineStyle borderStyle, Color color)
        {
            Region region = Region.Parse(regionString);
            //変化しない値の複数回計算を避ける
            Borders borders = new Borders(new Infragistics.Documents.Reports.Graphics.Pen(new GraphColor(color), GetDushStyle(borderStyle)));
            // Every cell in the region, created if missing, takes its side from the one shared
            // Borders object.
            for (int columnIndex = region.FirstColumn; columnIndex <= region.LastColumn; columnIndex++)
            {
                for (int rowIndex = region.FirstRow; rowIndex <= region.LastRow; rowIndex++)
                {
                    SetCellBorderStyle(region, columnIndex, rowIndex, borderIndex, borders);
                }
            }
        }

        /// <summary>
        /// For the four Edge cases every cell of the region gets that side, not only the cells on
        /// the region's boundary; the inside and outer-frame cases use the region bounds to choose
        /// cells. Any other index sets nothing, but GetCell has still created the cell.
        /// </summary>
        private void SetCellBorderStyle(Region targetRegion, int columnIndex, int rowIndex, BorderLineIndex borderIndex, Borders borders)
        {
            IGridCell cell = GetCell(Position.GetOrCreate(columnIndex, rowIndex));
            switch (borderIndex)
            {
                case BorderLineIndex.EdgeLeft:
                    cell.Borders.Left = borders.Left;
                    break;
                case BorderLineIndex.EdgeTop:
                    cell.Borders.Top = borders.Top;
                    break;
                case BorderLineIndex.EdgeRight:
                    cell.Borders.Right = borders.Right;
                    break;
                case BorderLineIndex.EdgeBottom:
                    cell.Borders.Bottom = borders.Bottom;
                    break;
                case BorderLineIndex.InsideHorizontal:
                    //最終行以外はデフォルトの罫線式
                    if (rowIndex != targetRegion.LastRow)
                    {
                        cell.Borders.Bottom = borders.Bottom;
                    }
                    break;
                case BorderLineIndex.InsideVertical:
                    //最終列以外はデフォルトの罫線式
                    if (columnIndex != targetRegion.LastColumn)
                    {
                        cell.Borders.Right = borders.Right;
                    }
                    break;
                // Recurses with the matching edge case for cells on the region's boundary. For
                // columns 1–3 and rows 1–3, cell (1,1) gets left and top, cell (2,3) only bottom,
                // and cell (2,2) nothing.
                case BorderLineIndex.OuterFrame:
                    if (columnIndex == targetRegion.FirstColumn)
                    {
                        SetCellBorderStyle(targetRegion, columnIndex, rowIndex, BorderLineIndex.EdgeLeft, borders);
                    }
                    if (columnIndex == targetRegion.LastColumn)
                    {
                        SetCellBorderStyle(targetRegion, columnIndex, rowIndex, BorderLineIndex.EdgeRight, borders);
                    }
                    if (rowIndex == targetRegion.FirstRow)
                    {
                        SetCellBorderStyle(targetRegion, columnIndex, rowIndex, BorderLineIndex.EdgeTop, borders);
                    }
                    if (rowIndex == targetRegion.LastRow)
                    {
                        SetCellBorderStyle(targetRegion, columnIndex, rowIndex, BorderLineIndex.EdgeBottom, borders);
                    }
                    break;
            }
        }

        /// <summary>
        /// Double and Thin both map to a solid line; any other style throws ArgumentException.
        /// </summary>
        private Infragistics.Documents.Reports.Graphics.DashStyle GetDushStyle(BorderLineStyle borderStyle)
        {
            //Advantageでサポート・2倍幅まであるが、今回は非対応（1線のみ）
            switch (borderStyle)
            {
                case BorderLineStyle.Dashed:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.Dash;
                case BorderLineStyle.Dotted:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.Dot;
                case BorderLineStyle.DashDot:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.DashDot;
                case BorderLineStyle.DashDotDot:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.DashDotDot;
                case BorderLineStyle.Double:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.Solid;
                case BorderLineStyle.Thin:
                    return Infragistics.Documents.Reports.Graphics.DashStyle.Solid;
                default:
                    throw new ArgumentException("無効な配置方法です。", nameof(borderStyle));
            }
        }

        /// <summary>
        /// （未出力行を含む）指定のセルを取得
        /// </summary>
        private IGridCell GetCell(Position position)
        {
            // If no cell exists at or over this position, fills the row from column 0 up to this
            // column, so every uncovered position to its left gets a cell first, in column order.
            if (!ContainsCell(position.Column, position.Row))
            {
                FillCell(0, position.Column, position.Row);
            }
            IGridCell cell;
            //最小のセルがあればそれを返す
            if (this._cellMap.TryGetValue(position, out cell))
            {
                return cell;
            }
            //座標が結合セルの範囲内ならば適切なセルを返す
            foreach (var kvp in this._cellMap)
            {
                // Linear scan: an anchor at (key.Column, key.Row) covers key.Column to key.Column
                // + ColSpan - 1, and rows likewise. For example, an anchor at (1,2) with ColSpan 3
                // and RowSpan 2 covers columns 1–3 and rows 2–3, so position (3,3) returns it.
                Position key = kvp.Key;
                cell = kvp.Value;
                bool columnRange = Range.Within(position.Column, key.Column, cell.ColSpan + key.Column - 1);
                bool rowRange = Range.Within(position.Row, key.Row, cell.RowSpan + key.Row - 1);
                if (columnRange && rowRange)
                {
                    return cell;
                }
            }
            //無効な座標指定
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Ensures the row and each column exist, then adds cells only at positions not already
        /// covered, so no separate cells appear inside an existing merged area. Each new cell gets
        /// paddings of 2 and 0 and is recorded at its exact position.
        /// </summary>
        private void FillCell(int columnFrom, int columnTo, int rowIndex)
        {
            IGridRow row = GetRow(rowIndex);
            for (int col = columnFrom; col <= columnTo; col++)
            {
                FillColumn(col);
                Position pos = Position.GetOrCreate(col, rowIndex);
                if (!ContainsCell(pos.Column, pos.Row))
                {
                    IGridCell cell = row.AddCell();
                    cell.Paddings = new Paddings(2, 0);
                    this._cellMap.Add(pos, cell);
                }
            }
        }

        private IGridColumn GetColumn(int columnIndex)
        {
            FillColumn(columnIndex);
            IGridColumn column = this._columns[columnIndex];
            return column;
        }

        /// <summary>
        /// Grows until index limit exists; for example, with 2 columns and limit 4, three columns
        /// are added. New columns use MaxWidth until SetColumnWidth gives them a fixed width.
        /// </summary>
        private void FillColumn(int limit)
        {
            while (this._columns.Count < limit + 1)
            {
                IGridColumn column = this._grid.AddColumn();
                column.Width = MaxWidth.Instance;
                this._columns.Add(column);
            }
        }

        private IGridRow GetRow(int rowIndex)
        {
            FillRow(rowIndex);
            IGridRow row = this._rows[rowIndex];
            return row;
        }

        /// <summary>
        /// Same growth rule as FillColumn, adding grid rows in index order.
        /// </summary>
        private void FillRow(int limit)
        {
            while (this._rows.Count < limit + 1)
            {
                IGridRow row = this._grid.AddRow();
                this._rows.Add(row);
            }
        }

        /// <summary>
        /// セルの結合（文字範囲指定）
        /// </summary>
        public void MergeRange(string regionString)
        {
            Region region = Region.Parse(regionString);
            MergeRange(region.FirstColumn, region.FirstRow, region.LastColumn, region.LastRow);
        }

        /// <summary>
        /// 結合
        /// </summary>
        /// <param name="firstColumn"></param>
        /// <param name="firstRow"></param>
        /// <param name="lastColumn"></param>
        /// <param name="lastRow"></param>
        private void MergeRange(int firstColumn, int firstRow, int lastColumn, int lastRow)
        {
            // Only the top-left cell's spans change; columns 1–3 and rows 0–1 give ColSpan 3 and
            // RowSpan 2. Positions inside the span that have no cell of their own then resolve to
            // this cell in GetCell and ContainsCell.
            IGridCell startCell = GetCell(Position.GetOrCreate(firstColumn, firstRow));
            startCell.ColSpan = lastColumn - firstColumn + 1;
            startCell.RowSpan = lastRow - firstRow + 1;
        }

        /// <summary>
        /// 指定のセルに画像を挿入する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="filePath"></param>
        /// <param name="zoom"></param>		
        public void SetPicture(int columnIndex, int rowIndex, string filePath, float zoom)
        {
            //その画像を読み込んだ状態で実行すると、使用中のため、その画像を上書きすることができない。
            byte[] defaultImageBytes = File.ReadAllBytes(filePath);
            // Loads the picture from a MemoryStream over the bytes and passes autoColumnSet as
            // false, so pictures given by path are never merged across the row or counted as
            // filling it.
            using (MemoryStream memoryStream = new MemoryStream(defaultImageBytes))
            {
                Image image = Image.FromStream(memoryStream);
                SetPicture(columnIndex, rowIndex, image, zoom, false);
            }
        }


        /// <summary>
        ///  指定のセルに画像を挿入する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="bitmap"></param>
        /// <param name="zoom"></param>
        /// <param name="autoColumnSet">行に合わせて列を調整する</param>
        public void SetPicture(int columnIndex, int rowIndex, Image bitmap, float zoom, bool autoColumnSet)
        {
            Position pos = Position.GetOrCreate(columnIndex, rowIndex);
            IGridCell cell = GetCell(pos);

            var image = cell.AddImage(new Infragistics.Documents.Reports.Graphics.Image(bitmap));
            image.KeepRatio = true;
            image.Margins.All = 3;
            // Only the width is set, as pixel width times zoom, with KeepRatio on; for example,
            // 200 pixels at zoom 0.5 give 100.
            FixedWidth width = new FixedWidth((float)bitmap.Width * zoom);
            image.Width = width;
            // Height times zoom feeds the page-height check in SetPageSize.
            this._maximumImageHeight = Math.Max(this._maximumImageHeight, (float)bitmap.Height * zoom);
            if (autoColumnSet)
            {
                // Registers the cell for the save-time merge and marks its row as filled. A second
                // auto-fit picture at the same position throws from Dictionary.Add.
                this._autoFitImageCell.Add(pos, cell);
            }
        }

        /// <summary>
        /// 印刷の用紙サイズ
        /// </summary>        
        public void SetPaperSizes(int paperSize)
        {
            // When any column has a fixed width, SetPageSize later replaces this width and keeps
            // only this height, or a taller picture height.
            this._section.PageSize = IntToPageSize(paperSize);
        }

        private PageSize IntToPageSize(int paperSize)
        {
            // Only 8, 9 and 11 are recognized; every other value falls back to Executive instead
            // of throwing.
            switch (paperSize)
            {
                case 8: //A3
                    return PageSizes.A3;
                case 9: //A4
                    return PageSizes.A4;
                case 11: //A5
                    return PageSizes.A5;
                default:  //Executive
                    return PageSizes.Executive;
            }
        }

        public void SetOrientation(int pageOrientation)
        {
            this._section.PageOrientation = IntToOrientation(pageOrientation);
        }

        private Infragistics.Documents.Reports.Report.PageOrientation IntToOrientation(int pageOrientationNo)
        {
            // Only 0 and 1 are accepted; other values throw ArgumentException.
            switch (pageOrientationNo)
            {
                case 0:
                    return Infragistics.Documents.Reports.Report.PageOrientation.Portrait;
                case 1:
                    return Infragistics.Documents.Reports.Report.PageOrientation.Landscape;
                default:
                    throw new ArgumentException("無効な印刷方向です。", nameof(pageOrientationNo));
            }
        }

        /// <summary>
        /// 印刷の余白（インチ）
        /// </summary>
        public void SetPrintMargins(double left, double top, double right, double bottom)
        {
            // Each value is multiplied by 100, so 0.75 becomes 75; the left and right values are
            // also added to the page width in SetPageSize.
            _section.PagePaddings.Left = Convert.ToSingle(left * 100);
            _section.PagePaddings.Top = Convert.ToSingle(top * 100);
            _section.PagePaddings.Right = Convert.ToSingle(right * 100);
            _section.PagePaddings.Bottom = Convert.ToSingle(bottom * 100);
        }

        public void SetPageBreak(int columnIndex, int rowIndex)
        {
            Position pos = Position.GetOrCreate(columnIndex, rowIndex);
            IGridCell cell = GetCell(pos);
            // Adds a gap with no explicit height to the cell at this position, creating the cell
            // if needed.
            cell.AddGap();
        }

        /// <summary>
        /// 位置がセルコレクションに含まれているかを判定
        /// </summary>        
        private bool ContainsCell(int column, int row)
        {
            // True for an anchor at this exact position or for any position within a merged cell's
            // span; this is the same span test GetCell uses.
            if (this._cellMap.ContainsKey(Position.GetOrCreate(column, row)))
            {
                return true;
            }
            else
            {
                foreach (var kvp in this._cellMap)
                {
                    Position key = kvp.Key;
                    IGridCell cell = kvp.Value;
                    bool columnRange = Range.Within(column, key.Column, cell.ColSpan + key.Column - 1);
                    bool rowRange = Range.Within(row, key.Row, cell.RowSpan + key.Row - 1);
                    if (columnRange && rowRange)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
