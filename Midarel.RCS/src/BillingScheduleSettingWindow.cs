/*
 * Hosts a billing schedule editor with a weekly tab and a special-day tab, each pairing an
 * explorer-bar list of start–end time pairs with a stacked-bar chart on a 0–24 axis. The
 * constructor adds the chart fragments, creates the presenter and binds menus, toolbar, charts and
 * calendar to MasterBindingSource. ShowViewModel is the only place viewModel is set, and it also
 * puts the model into that source. Mouse and list events turn chart rows and list groups into the
 * model's active day, special ID and start/end pair, while menu and toolbar commands go to the
 * presenter. Weekly groups are found by DayOfWeek key and special groups by ID minus one;
 * UpdateWeekly and UpdateSpecial rebuild the list rows on request.
 */
using VALRIVIA.Framework.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;
using Infragistics.Win.DataVisualization;
using Infragistics.Win.UltraWinExplorerBar;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Properties;
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS
{
	/// <summary>
	/// 課金スケジュール設定ウィンドウのクラスです。
	/// </summary>
	public class BillingScheduleSettingWindow : BaseWindow, IBillingScheduleSettingView
	{
		/// <summary>
		/// 特異日の利用可否情報
		/// </summary>
		private SystemSettingViewModel systemSetting;

		/// <summary>
		/// プレゼンター
		/// </summary>
		private BillingScheduleSettingPresenter presenter;

		/// <summary>
		/// ビューモデル
		/// </summary>
		private BillingScheduleSettingViewModel viewModel;

		/// <summary>
		/// マスタスケジュール情報ビューモデル
		/// </summary>
		private BillingScheduleViewModel masterSchedule;

		/// <summary>
		/// 背景色(空白)
		/// </summary>
		private readonly SolidColorBrush dammyBrush =
			new SolidColorBrush(Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF));

		/// <summary>
		/// 背景色(パターン)
		/// </summary>
		private readonly SolidColorBrush patternBrush =
			new SolidColorBrush(Color.FromArgb(0x1F, 0x00, 0xFF, 0x00));

		/// <summary>
		/// 選択状態の背景色(空白)
		/// </summary>
		private readonly SolidColorBrush selectedDammyBrush =
			new SolidColorBrush(Color.FromArgb(0x4F, 102, 102, 102));

		/// <summary>
		/// 選択状態の背景色(パターン)
		/// </summary>
		private readonly SolidColorBrush selectedpatternBrush =
			new SolidColorBrush(Color.FromArgb(0x7F, 80, 155, 104));

		/// <summary>
		/// マウスカーソルが位置する曜日
		/// </summary>
		private DayOfWeek? cursorWeek = null;

		/// <summary>
		/// マウスカーソルが位置する特異ID
		/// </summary>
		private int? cursorSpecialID = null;

		#region Constructors

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BillingScheduleSettingWindow()
		{
			// Builds the controls, the Sunday-first weekly groups, both charts and all event
			// wiring; on the parameterless path nothing else runs, so systemSetting,
			// masterSchedule, presenter and viewModel stay unassigned.
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BillingScheduleSettingWindow(SystemSettingViewModel systemSetting, BillingScheduleViewModel masterSchedule)
			: this()
		{
			// Both values go to the presenter in InitializePresenter; systemSetting is also read
			// for TopWeekday in the chart setup and in SelectCopyDayofWeeks.
			this.systemSetting = systemSetting;
			this.masterSchedule = masterSchedule;

			// The chart setup reads systemSetting, so it must run after the fields above are
			// assigned. It also moves the Sunday group, which affects group positions but not the
			// key lookups used later.
			InitializeDataChartControl();
			// viewModel is assigned only through ShowViewModel. The presenter must have supplied
			// it before the binding steps below, because they read viewModel.WeeklyItems and
			// SpecialItems.
			InitializePresenter();
			// The toolbar and menu bindings attach to MasterBindingSource. They resolve against
			// whatever DataSource ShowViewModel has put there.
			InitializeBinding();
			// Points WeeklyScheduleBindingSource at WeeklyItems and fills the weekly rows once;
			// InitializeSpecialBinding fills them a second time along with the special rows.
			InitializeWeeklyBinding();
			InitializeSpecialBinding();
		}
    #endregion

    #region Events
    private void BillingScheduleSettingWindow_Shown(object sender, EventArgs e)
    {
      // A window restored from the minimized state is brought back to normal size and to the front
      // before the group texts are set.
      if (this.WindowState == FormWindowState.Minimized)
      {
        this.WindowState = FormWindowState.Normal;

        this.BringToForeground();
      }

      // Group texts are localized at Shown, which overrides the designer's fixed Japanese
      // captions.
      this.SetGroupName();
    }

    /// <summary>
    /// フォームクローズ時
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント参照</param>
    private void BillingScheduleSettingWindow_FormClosing(object sender, FormClosingEventArgs e)
    {
			// When the application itself is shutting down, the save prompt is skipped, so no
			// dialog blocks the exit.
			if(e.CloseReason == CloseReason.ApplicationExitCall)
      {
        return;
      }
      //保存確認
      if (this.presenter.CloseSetting())
      {
        //保存
        this.presenter.ExecuteSave();
      }
    }

		/// <summary>
		/// 閉じる_クリック時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void FileCloseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, so closing from the menu goes through the same save prompt
			// as closing the window frame.
			this.Close();
		}

		/// <summary>
		/// 保存(F8)
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SaveToolStripButton_Click(object sender, System.EventArgs e)
    {
      // This handler serves both the toolbar Save button and the File menu Save item; both are
      // enabled only while the model's CanSave is true.
      this.presenter.ExecuteSave();
    }

		/// <summary>
		/// 追加(F9)
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void NewToolStripButton_Click(object sender, System.EventArgs e)
    {
      // Shared by NewToolStripButton and ExecuteNewToolStripMenuItem, whose Enabled state follows
      // CanAdd.
      this.presenter.ExecuteAdd();
    }

		/// <summary>
		/// コピー(F10)
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void CopyToolStripButton_Click(object sender, System.EventArgs e)
    {
      // Shared by CopyToolStripButton and ExecuteCopyToolStripMenuItem, enabled by CanCopy.
      this.presenter.ExecuteCopy();
    }

		/// <summary>
		/// 削除(F11)
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void DeleteToolStripButton_Click(object sender, System.EventArgs e)
    {
      // Shared by the Delete button and menu item; their Enabled state follows CanEdit, the same
      // flag as pattern edit.
      this.presenter.ExecuteDelete();
    }

		/// <summary>
		/// パターン編集(F12)
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void EditToolStripButton_Click(object sender, System.EventArgs e)
    {
      // The edit runs first, so the reselection below reads the active pattern as it stands after
      // the edit.
      this.presenter.ExecuteEdit();

			// The pattern lists are rebuilt by clearing and re-adding items. Activating the item
			// for the edited pattern again keeps the list selection on it.
			if (this.viewModel.IsWeekly)
			{
				var activeWeek = this.viewModel.ActivePatternWeek;

				// The row is the start value's position in TimeValues halved: a start at element 4
				// selects item 2. If the start is not found, IndexOf gives -1, and -1 / 2 is 0 in
				// integer division, so item 0 is selected.
				this.WeeklyExplorerBar.ActiveItem =
					this.WeeklyExplorerBar.Groups[this.WeeklyExplorerBar.Groups.IndexOf(activeWeek.DayOfWeek.ToString())].
					Items[activeWeek.TimeValues.IndexOf(activeWeek.ActiveStartPattern) / 2];
			}
			else
			{
				var activeSpecial = this.viewModel.ActivePatternSpecial;

				// Special groups are positional, so ID 3 selects Groups[2]; the row index uses the
				// same halving as the weekly branch.
				this.SpecialExplorerBar.ActiveItem =
					this.SpecialExplorerBar.Groups[activeSpecial.ID - 1].
					Items[activeSpecial.TimeValues.IndexOf(activeSpecial.ActiveStartPattern) / 2];
			}
    }

    /// <summary>
    /// Tab 0 is WeeklyTab and tab 1 is SpecialTab, the order in which InitializeComponent adds
    /// them.
    /// </summary>
    private void ScheduleTabControl_Selected(object sender, TabControlEventArgs e)
    {
      //週間／特異日の切替
      viewModel.IsWeekly = e.TabPageIndex == 0;
    }

		/// <summary>
		/// マウスカーソルが週間グラフ内に位置した時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void WeeklyDataChart_SeriesMouseMove(object sender, ChartMouseEventArgs e)
		{
			// e.Item is the hovered row's data object, cast to the weekly row type; the day stays
			// in cursorWeek until SeriesMouseLeave clears it.
			cursorWeek = ((BillingWeeklyScheduleViewModel)e.Item).DayOfWeek;
			// Writes the hovered day to the console on every move; the window's state does not
			// depend on it.
			System.Console.WriteLine(cursorWeek);
		}

		/// <summary>
		/// マウスカーソルが週間グラフ外に位置した時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void WeeklyDataChart_SeriesMouseLeave(object sender, ChartMouseEventArgs e)
		{
			// With the field cleared, a later click on empty chart space sets ActiveDayOfWeek to
			// null and clears the active group.
			cursorWeek = null;
		}

		/// <summary>
		/// 週間グラフ内クリック時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void WeeklyDataChart_Click(object sender, EventArgs e)
		{
			// When cursorWeek is null, the comparison is never true, so ActiveDayOfWeek becomes
			// null.
			viewModel.ActiveDayOfWeek =
				viewModel.WeeklyItems.FirstOrDefault(x => x.DayOfWeek == cursorWeek);

			// Weekly groups are found by key name, because the Monday-first reordering means
			// position does not equal DayOfWeek.
			WeeklyExplorerBar.ActiveGroup = cursorWeek.HasValue ?
				WeeklyExplorerBar.Groups[WeeklyExplorerBar.Groups.IndexOf(cursorWeek.ToString())] : null;
		}

		/// <summary>
		/// アクティブのExploreBar曜日が変わった時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void WeeklyExplorerBar_ActiveGroupChanged(object sender, GroupEventArgs e)
		{
			// Clearing ActiveGroup from a chart click raises this event with no group. In that
			// case the view model is left as the click handler set it.
			if (e.Group == null) return;

			// Group keys are DayOfWeek names such as "Monday", so Enum.Parse maps a key directly
			// to the day.
			viewModel.ActiveDayOfWeek = viewModel.WeeklyItems
				.FirstOrDefault(x => x.DayOfWeek == (DayOfWeek)System.Enum.Parse(typeof(DayOfWeek), e.Group.Key));
		}

		/// <summary>
		/// アクティブのExploreBarパターン行が変わった時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void WeeklyExplorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
		{
			// Position of the clicked row in its group; SetWeeklyExplorer adds one row per pair,
			// so this is the pair number.
			var idx = e.Item.Index;
			// Group keys set in the designer are DayOfWeek names, so parsing the key gives back
			// the day, in any group order.
			var week =
				(DayOfWeek)Enum.Parse(typeof(DayOfWeek), e.Item.Group.Key);

			// If no WeeklyItems entry has this day, weekModel is null and reading its TimeValues
			// below throws NullReferenceException.
			var weekModel =
				viewModel.WeeklyItems.FirstOrDefault(x => x.DayOfWeek == week);

			// The active pattern model must be set before the start and end are assigned, because
			// both assignments go through ActivePatternWeek.
			viewModel.ActivePatternWeek = weekModel;

			// Item idx covers TimeValues[idx*2] as the start and TimeValues[idx*2+1] as the end.
			// For idx 1 these are elements 2 and 3. First throws if the list is shorter than that.
			viewModel.ActivePatternWeek.ActiveStartPattern =
				weekModel.TimeValues.Skip(idx * 2).Take(1).First();

			// The end comes from the element after the start: for idx 2 the start is element 4 and
			// the end is element 5.
			viewModel.ActivePatternWeek.ActiveEndPattern =
				weekModel.TimeValues.Skip(idx * 2 + 1).Take(1).First();
		}

		/// <summary>
		/// マウスカーソルが特異日グラフ内に位置した時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SpecialDataChart_SeriesMouseMove(object sender, ChartMouseEventArgs e)
		{
			// Keeps the hovered special row's ID; the click handler maps it to group ID - 1.
			cursorSpecialID = ((BillingSpecialScheduleViewModel)e.Item).ID;
		}

		/// <summary>
		/// マウスカーソルが特異日グラフ外に位置した時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SpecialDataChart_SeriesMouseLeave(object sender, ChartMouseEventArgs e)
		{
			// A null value makes the next chart click clear the special group selection.
			cursorSpecialID = null;
		}

		/// <summary>
		/// 特異日グラフ内クリック時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SpecialDataChart_Click(object sender, EventArgs e)
		{
			// When no bar is hovered, the ID falls back to 0, so ActiveSpecial becomes an item
			// with ID 0 if one exists, otherwise null.
			viewModel.ActiveSpecial =
				viewModel.SpecialItems.FirstOrDefault(x => x.ID == (cursorSpecialID ?? 0));

			// The group is cleared when the click was not over a bar. Otherwise, ID n selects
			// group n - 1.
			SpecialExplorerBar.ActiveGroup = cursorSpecialID.HasValue ?
				SpecialExplorerBar.Groups[cursorSpecialID.Value - 1] : null;
		}

		/// <summary>
		/// アクティブのExploreBar特異ID行が変わった時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SpecialExplorerBar_ActiveGroupChanged(object sender, GroupEventArgs e)
		{
			// A null group comes from the chart click clearing ActiveGroup; the model keeps what
			// that click set.
			if (e.Group == null) return;

			// Group index 0 is special ID 1, the inverse of the ID - 1 indexing used in
			// SetSpecialExplorer and the chart click.
			viewModel.ActiveSpecial = viewModel.SpecialItems
				.FirstOrDefault(x => x.ID == e.Group.Index + 1);
		}

		/// <summary>
		/// アクティブのExploreBarパターン行が変わった時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void SpecialExplorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
		{
			// Position of the row within its special group, which equals the pair number.
			var idx = e.Item.Index;
			// This is the inverse of the ID - 1 mapping: group index 0 is special ID 1.
			var id = e.Item.Group.Index + 1;

			// A missing ID gives null here, and the TimeValues read below then throws.
			var specialModel =
				viewModel.SpecialItems.FirstOrDefault(x => x.ID == id);

			// This must be set before the start and end, because both are assigned through
			// ActivePatternSpecial.
			viewModel.ActivePatternSpecial = specialModel;

			// Uses the same pair layout as the weekly list: item idx maps to elements idx*2 and
			// idx*2+1.
			viewModel.ActivePatternSpecial.ActiveStartPattern =
				specialModel.TimeValues.Skip(idx * 2).Take(1).First();

			// For idx 0 the end is element 1 of TimeValues, right after the start at element 0.
			viewModel.ActivePatternSpecial.ActiveEndPattern =
				specialModel.TimeValues.Skip(idx * 2 + 1).Take(1).First();
		}
		#region Overrides

		/// <summary>
		/// OnLoad時
		/// </summary>
		/// <param name="e">イベント参照</param>
		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad raises the Load event first; the flag is then set on the model that
			// ShowViewModel has bound.
			base.OnLoad(e);

			// Tab 0 (weekly) is selected at start. This matches the flag to it, because the
			// Selected event does not fire for the initial tab.
			viewModel.IsWeekly = true;
		}

		/// <summary>
		/// グループ拡張前時
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void ExplorerBar_GroupExpanding(object sender, CancelableGroupEventArgs e)
		{
			// This handler serves both GroupExpanding and GroupCollapsing. A group opens or closes
			// only when the mouse is over its expansion button, found by walking up from the
			// element under the cursor. Clicks elsewhere on a header only activate the group.
			UltraExplorerBar bar = sender as UltraExplorerBar;
			//判定フラグ
			var printFlg = false;
			// Control.MousePosition is in screen coordinates, so it is converted to the bar's
			// client space before hit-testing. An expand or collapse from the keyboard is tested
			// against wherever the mouse happens to be.
			System.Drawing.Point clientPoint = bar.PointToClient(Control.MousePosition);
			// ElementFromPoint returns the innermost UI element under the point; the loop then
			// walks outward through its parents.
			var ele = bar.UIElement.ElementFromPoint(clientPoint);
			while (ele != null)
			{
				if (ele is ExpansionButtonUIElement)
				{
					printFlg = true;
					break;
				}
				// Moving to the parent each time ends the loop when Parent is null, with printFlg
				// still false unless a button was found.
				ele = ele.Parent;
			}
			// If no ExpansionButtonUIElement is found up to the root, the expand or collapse is
			// cancelled.
			e.Cancel = !printFlg;
		}

		/// <summary>
		/// パターン編集処理をキック
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント参照</param>
		private void ExplorerBar_ItemDoubleClick(object sender, ItemEventArgs e)
		{
			// Unlike EditToolStripButton_Click, this path does not reselect the list row after the
			// edit.
			this.presenter.ExecuteEdit();	//パターン編集処理をキック
		}
	    #endregion
	    #region Methods
		/// <summary>
		/// データチャートの初期化を行います。
		/// </summary>
		private void InitializeDataChartControl()
		{
			// 横棒グラフにフラグメント系列を設定する
			var stkbar = (StackedBarSeries)this.WeeklyDataChart.Series.FirstOrDefault(x => x.GetType() == typeof(StackedBarSeries));
			// Fragments stack in the order they are added, so this order is the left-to-right
			// order on the 0–24 hour axis. Each StartN fragment is drawn with the transparent
			// brush and each EndN fragment with the pattern brush. Dammy24H fills the rest of the
			// row transparently. The Selected set repeats this layout with the selected-state
			// brushes. Reordering or dropping an entry shifts every later segment.
			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start1",
				Brush = this.dammyBrush,
			});

			// Each fragment's ValueMemberPath names a property on the bound row objects, so the
			// row models must expose every name used here.
			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End1",
				Brush = this.patternBrush,
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start2",
				Brush = this.dammyBrush,
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End2",
				Brush = this.patternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start3",
				Brush = this.dammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End3",
				Brush = this.patternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start4",
				Brush = this.dammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End4",
				Brush = this.patternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start5",
				Brush = this.dammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End5",
				Brush = this.patternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Dammy24H",
				Brush = this.dammyBrush
			});

			// The selected-state fragments start here. They stack after the eleven unselected ones
			// in the same bar, giving 22 fragments per chart. The designer's Brushes list repeats
			// the same 22 colours in the same order.
			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart1",
				Brush = this.selectedDammyBrush,
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd1",
				Brush = this.selectedpatternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart2",
				Brush = this.selectedDammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd2",
				Brush = this.selectedpatternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart3",
				Brush = this.selectedDammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd3",
				Brush = this.selectedpatternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart4",
				Brush = this.selectedDammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd4",
				Brush = this.selectedpatternBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart5",
				Brush = this.selectedDammyBrush
			});

			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd5",
				Brush = this.selectedpatternBrush
			});

			// SelectedDammy24H is the last of the 22 weekly fragments.
			stkbar.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedDammy24H",
				Brush = this.selectedDammyBrush
			});

			// 横棒グラフ
			var stkbarSp = (StackedBarSeries)this.SpecialDataChart.Series.FirstOrDefault(x => x.GetType() == typeof(StackedBarSeries));
			// The special-day chart uses the same fragment layout as the weekly chart. Keep the
			// two lists in step.
			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start1",
				Brush = this.dammyBrush,
			});

			// The rows bound through SpecialItems must expose the same 22 property names, because
			// the paths here match the weekly chart's.
			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End1",
				Brush = this.patternBrush,
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start2",
				Brush = this.dammyBrush,
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End2",
				Brush = this.patternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start3",
				Brush = this.dammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End3",
				Brush = this.patternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start4",
				Brush = this.dammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End4",
				Brush = this.patternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Start5",
				Brush = this.dammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "End5",
				Brush = this.patternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "Dammy24H",
				Brush = this.dammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart1",
				Brush = this.selectedDammyBrush,
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd1",
				Brush = this.selectedpatternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart2",
				Brush = this.selectedDammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd2",
				Brush = this.selectedpatternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart3",
				Brush = this.selectedDammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd3",
				Brush = this.selectedpatternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart4",
				Brush = this.selectedDammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd4",
				Brush = this.selectedpatternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedStart5",
				Brush = this.selectedDammyBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedEnd5",
				Brush = this.selectedpatternBrush
			});

			stkbarSp.Series.Add(new StackedFragmentSeries
			{
				ValueMemberPath = "SelectedDammy24H",
				Brush = this.selectedDammyBrush
			});

			// 週の開始が月曜日の場合、日曜日のグループを末尾に移動する
			if (systemSetting.TopWeekday == 1)
			{
				// The designer adds Sunday first, so index 0 is Sunday. With TopWeekday 1 (Monday)
				// it moves to the end, giving Monday…Sunday. After this, group positions no longer
				// match DayOfWeek values. Weekly groups are therefore always located by key
				// string, never by index.
				var sundayGroup = WeeklyExplorerBar.Groups[0];
				// Removing and re-adding moves the same group object with its key and text, so key
				// lookups still find it.
				WeeklyExplorerBar.Groups.Remove(sundayGroup);
				// Add appends the group after Saturday, which gives the order Monday to Sunday.
				WeeklyExplorerBar.Groups.Add(sundayGroup);
			}
		}

    /// <summary>
    /// プレゼンターの初期化を行います。
    /// </summary>
    private void InitializePresenter()
    {
      // The presenter gets this view, the settings, the master schedule and the base window's
      // ControlManager.
      presenter =
				new BillingScheduleSettingPresenter(this, systemSetting, masterSchedule, ControlManager);

			// If Initialize does not reach ShowViewModel, viewModel is still null when
			// SetWeeklyExplorer runs in the binding steps that follow.
			presenter.Initialize();
    }

    /// <summary>
    /// バインディング処理を行います。
    /// </summary>
    private void InitializeBinding()
    {
      // All command bindings share this source, so replacing its DataSource rebinds every Enabled
      // state at once.
      var binding = MasterBindingSource;

      // The menu item and the toolbar button bind to the same CanSave flag, so they are enabled
      // and disabled together.
      FileSaveToolStripMenuItem.DataBindings.Add(
        "Enabled", binding, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);

      SaveToolStripButton.DataBindings.Add(
        "Enabled", binding, "CanSave", false, DataSourceUpdateMode.OnPropertyChanged);

      // Add follows CanAdd; copy uses CanCopy, and delete and edit both use CanEdit below.
      ExecuteNewToolStripMenuItem.DataBindings.Add(
        "Enabled", binding, "CanAdd", false, DataSourceUpdateMode.OnPropertyChanged);

      NewToolStripButton.DataBindings.Add(
        "Enabled", binding, "CanAdd", false, DataSourceUpdateMode.OnPropertyChanged);

      ExecuteCopyToolStripMenuItem.DataBindings.Add(
        "Enabled", binding, "CanCopy", false, DataSourceUpdateMode.OnPropertyChanged);

      CopyToolStripButton.DataBindings.Add(
        "Enabled", binding, "CanCopy", false, DataSourceUpdateMode.OnPropertyChanged);

      // Delete has no flag of its own and is enabled together with pattern edit through CanEdit.
      ExecuteDeleteToolStripMenuItem.DataBindings.Add(
        "Enabled", binding, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);

      DeleteToolStripButton.DataBindings.Add(
        "Enabled", binding, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);

      ExecuteEditToolStripMenuItem.DataBindings.Add(
        "Enabled", binding, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);

      EditToolStripButton.DataBindings.Add(
        "Enabled", binding, "CanEdit", false, DataSourceUpdateMode.OnPropertyChanged);
    }

		/// <summary>
		/// 週間グラフのバインディング処理を行います。
		/// </summary>
		private void InitializeWeeklyBinding()
		{
			// Chaining to MasterBindingSource with a DataMember makes the chart follow the list on
			// whatever view model ShowViewModel later binds.
			WeeklyScheduleBindingSource.DataSource = MasterBindingSource;
			// DataMember resolves WeeklyItems on the master source's current object, so the chart
			// axis and series switch whenever ShowViewModel replaces it.
			WeeklyScheduleBindingSource.DataMember = "WeeklyItems";

			// Reads viewModel.WeeklyItems directly, so the view model must already be set.
			SetWeeklyExplorer();
		}

		/// <summary>
		/// 特異日グラフのバインディング処理を行います。
		/// </summary>
		private void InitializeSpecialBinding()
		{
			// 特異ビューモデル
			SpecialScheduleBindingSource.DataSource = MasterBindingSource;
			// The axis, the series and the calendar follow members of the master source, so they
			// switch together when the data source changes.
			SpecialScheduleBindingSource.DataMember = "SpecialItems";

			// 特異日カレンダービューモデル
			SpecialDayCalendarBindingSource.DataSource = MasterBindingSource;
			// This model supplies the calendar's formats, date range, week start and the five
			// special dates bound below.
			SpecialDayCalendarBindingSource.DataMember = "SpecialCalendar";
			var calendar = SpecialDayCalendarBindingSource;

			// ActiveSpecialID binds to the master view model, not the calendar model, so the
			// calendar highlights the special day that is active in the list.
			SpecialDayCalendar.DataBindings.Add("ActiveSpecialID"
				, this.MasterBindingSource, "ActiveSpecialID", true);
			// formattingEnabled is true for the calendar bindings, unlike the command bindings, so
			// values pass through the binding's type conversion.
			SpecialDayCalendar.DataBindings.Add("DisplayFormat"
				, calendar, "DisplayFormat", true);
			SpecialDayCalendar.DataBindings.Add("DateFormat"
				, calendar, "DateFormat", true);
			SpecialDayCalendar.DataBindings.Add("MinimumDate"
				, calendar, "MinimumDate", true);
			SpecialDayCalendar.DataBindings.Add("MaximumDate"
				, calendar, "MaximumDate", true);
			// The bound week start replaces the designer's Sunday default on the calendar.
			SpecialDayCalendar.DataBindings.Add("TopWeekday"
				, calendar, "TopWeekday", true);
			// Special1Date to Special5Date give one date per special ID, matching the five groups
			// Special1 to Special5.
			SpecialDayCalendar.DataBindings.Add("Special1Date"
				, calendar, "Special1Date", true);
			SpecialDayCalendar.DataBindings.Add("Special2Date"
				, calendar, "Special2Date", true);
			SpecialDayCalendar.DataBindings.Add("Special3Date"
				, calendar, "Special3Date", true);
			SpecialDayCalendar.DataBindings.Add("Special4Date"
				, calendar, "Special4Date", true);
			SpecialDayCalendar.DataBindings.Add("Special5Date"
				, calendar, "Special5Date", true);

			// The weekly list is filled again here along with the special list. Both are rebuilt
			// from the current view model.
			SetWeeklyExplorer();
			// Runs after SpecialScheduleBindingSource points at SpecialItems, so the special chart
			// and list are filled from the same model.
			SetSpecialExplorer();
		}

		/// <summary>
    /// グルーブ名のセットを行います。
    /// </summary>
    private void SetGroupName()
    {
			// Resources are looked up by window name and control name; a null result leaves the
			// designer captions.
			var localizerID = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity("BillingScheduleSettingWindow", "WeeklyExplorerBar");
			var resource = base.ControlManager.Resource.GetResourceEntity(localizerID);

			if (resource != null)
			{
				// Groups are iterated in their current order, which may already be Monday-first;
				// each text is matched by Key, so the order does not matter.
				foreach (var explorerBarGroup in WeeklyExplorerBar.Groups)
				{
					// Each group key must have a resource item whose Value equals the key. First
					// throws if one is missing. If the whole resource is absent, the designer
					// texts stay.
					explorerBarGroup.Text = 
						resource.Items.First(x => (string)x.Value == explorerBarGroup.Key).Content.ToString();
				}
			}

			// The same lookup for the special list, whose keys run Special1 to Special5.
			localizerID = new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity("BillingScheduleSettingWindow", "SpecialExplorerBar");
			resource = base.ControlManager.Resource.GetResourceEntity(localizerID);

			if (resource != null)
			{
				foreach (var explorerBarGroup in SpecialExplorerBar.Groups)
				{
					// As in the weekly loop, First throws when a key has no matching resource
					// item.
					explorerBarGroup.Text =
						resource.Items.First(x => (string)x.Value == explorerBarGroup.Key).Content.ToString();
				}
			}
    }

		/// <summary>
		/// 週間ExplorerBarをセットします。
		/// </summary>
		private void SetWeeklyExplorer()
		{
			// Each WeeklyItems day needs a group with its name as key; IndexOf returns -1 for a
			// missing key, and Groups[-1] would then throw.
			foreach (var week in viewModel.WeeklyItems)
			{
				// Copies TimeValues into an array so the loop can read each pair by index.
				var times = week.TimeValues.Select(x => x).ToArray();

				// The group is found by key, not position, because of the Sunday reordering.
				var idx = WeeklyExplorerBar.Groups.IndexOf(week.DayOfWeek.ToString());

				// Items are cleared first, so repeated calls after add, copy, delete or edit do
				// not duplicate rows.
				WeeklyExplorerBar.Groups[idx].Items.Clear();

				// One list row is made per start/end pair, so TimeValues is expected to have an
				// even count. With an odd count, times[i + 1] would run past the end.
				for (int i = 0; i < times.Count(); i += 2)
				{
					// Each row joins the start and end ListTime with a full-width tilde, so
					// ListTime values "09:00" and "12:00" show as "09:00～12:00".
					WeeklyExplorerBar.Groups[idx].Items.Add(new UltraExplorerBarItem
					{
						Text = string.Format("{0}～{1}" , times[i].ListTime, times[i + 1].ListTime)
					});
				}
			}
		}

		/// <summary>
		/// 特異ExplorerBarをセットします。
		/// </summary>
		private void SetSpecialExplorer()
		{
			// Only groups that have a SpecialItems entry are cleared and refilled; a group with no
			// entry keeps its old rows.
			foreach (var special in viewModel.SpecialItems)
			{
				// Array copy for indexed pair reads, as in SetWeeklyExplorer.
				var times = special.TimeValues.Select(x => x).ToArray();

				// Group index is ID - 1, so special IDs must stay within 1–5 to match the five
				// groups.
				SpecialExplorerBar.Groups[special.ID - 1].Items.Clear();

				for (int i = 0; i < times.Count(); i += 2)
				{
					// Uses the same start～end text format as the weekly rows.
					SpecialExplorerBar.Groups[special.ID - 1].Items.Add(new UltraExplorerBarItem
					{
						Text = string.Format("{0}～{1}" , times[i].ListTime, times[i + 1].ListTime)
					});
				}
			}
		}
    #endregion

		#endregion

		#region IBillingScheduleSettingView メンバ

    void IBillingScheduleSettingView.ShowViewModel(BillingScheduleSettingViewModel dataSource)
    {
      // The binding source is updated before the field, so the bindings see the new model first.
      MasterBindingSource.DataSource = dataSource;
      // From here on, the event handlers and list builders read this model.
      viewModel = dataSource;
    }

    void IBillingScheduleSettingView.EndSetting()
    {
      // On a window shown modally, setting DialogResult closes it, and FormClosing then runs its
      // save prompt.
      DialogResult = DialogResult.OK;
    }

    PatternInputModel IBillingScheduleSettingView.InputSchedulePattern(List<BillingTimeValueViewModel> currentPatterns, PatternInputModel pattern, bool isEdit)
    {
      // Passes the current patterns, the pattern being entered and whether this is an edit, and
      // returns the dialog's result to the caller unchanged.
      return BillingPatternEditDialog.Show(currentPatterns, pattern, isEdit);
    }

    List<DayOfWeek> IBillingScheduleSettingView.SelectCopyDayofWeeks(DayOfWeek sourceDayOfWeek)
    {
      // TopWeekday is used as a DayOfWeek value: 0 is Sunday and 1 is Monday, matching the check
      // in the chart setup.
      return BillingCopyDayOfWeekSelectDialog.Show((DayOfWeek)systemSetting.TopWeekday, sourceDayOfWeek);
    }

    List<int> IBillingScheduleSettingView.SelectCopySpecials(int sourceID)
    {
      // Returns the IDs chosen in the copy dialog for the given source special ID.
      return BillingCopySpecialIDSelectDialog.Show(sourceID);
    }

    bool IBillingScheduleSettingView.IsAllowedDeletion()
    {
      // Only a Yes answer allows the delete; any other result returns false.
      return this.MessageManager.Show(MessageID.M1701, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
        DialogResult.Yes;
    }

		void IBillingScheduleSettingView.UpdateWeekly()
		{
			// Rebuilding clears every weekly group's rows, so the active row is lost unless it is
			// reselected, as EditToolStripButton_Click does.
			SetWeeklyExplorer();
		}

		void IBillingScheduleSettingView.UpdateSpecial()
		{
			// Only the special rows are rebuilt; the weekly list is left as it is.
			SetSpecialExplorer();
		}

    bool IBillingScheduleSettingView.ConfirmDiscard()
    {
      // Yes lets the caller discard unsaved changes; any other answer returns false.
      return this.MessageManager.Show(MessageID.M008, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }

    #endregion

		/// <summary>
		/// 閉じる処理
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components holds the four binding sources created with it in InitializeComponent, so
			// disposing it releases them.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form's dispose runs last.
			base.Dispose(disposing);
		}
    #region Designer

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel WeeklyPanel;
    private System.Windows.Forms.Panel SpecialPanel;
    private System.Windows.Forms.ToolStripContainer MasterToolStripContainer;
    private System.Windows.Forms.StatusStrip MasterStatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel MessageToolStripStatusLabel;
    private System.Windows.Forms.MenuStrip MasterMenuStrip;
    private System.Windows.Forms.ToolStrip MasterToolStrip;
    /// <summary>
    /// Root of every binding in the window; ShowViewModel sets its DataSource to the view model.
    /// </summary>
    private BindingSource MasterBindingSource;
    private Midarel.RCS.Controls.BindableToolStripButton SaveToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private Midarel.RCS.Controls.BindableToolStripButton NewToolStripButton;
    private Midarel.RCS.Controls.BindableToolStripButton CopyToolStripButton;
    private Midarel.RCS.Controls.BindableToolStripButton DeleteToolStripButton;
    private Midarel.RCS.Controls.BindableToolStripButton EditToolStripButton;
    private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
    private Midarel.RCS.Controls.BindableToolStripMenuItem FileSaveToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator FileToolStripSeparator;
    private System.Windows.Forms.ToolStripMenuItem FileCloseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem ExecuteToolStripMenuItem;
    private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteNewToolStripMenuItem;
    private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteCopyToolStripMenuItem;
    private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteDeleteToolStripMenuItem;
    private Midarel.RCS.Controls.BindableToolStripMenuItem ExecuteEditToolStripMenuItem;
    private System.Windows.Forms.TabPage WeeklyTab;
    private System.Windows.Forms.TabPage SpecialTab;
    /// <summary>
    /// Groups are keyed by DayOfWeek names; the constructor may move Sunday to the end, so code
    /// finds them by key.
    /// </summary>
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar WeeklyExplorerBar;
    /// <summary>
    /// Five groups, Special1 to Special5, addressed by position as special ID - 1.
    /// </summary>
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar SpecialExplorerBar;
    private VALRIVIA.Framework.UI.Forms.Control.BasicTabControl ScheduleTabControl;
    /// <summary>
    /// Numeric axis from 0 to 24 with a major interval of 3; its stacked fragments are added in
    /// InitializeDataChartControl.
    /// </summary>
    private Infragistics.Win.DataVisualization.UltraDataChart WeeklyDataChart;
    private Infragistics.Win.DataVisualization.UltraDataChart SpecialDataChart;
    /// <summary>
    /// At construction, WeeklyScheduleBindingSource, SpecialScheduleBindingSource and
    /// SpecialDayCalendarBindingSource are chained to MasterBindingSource with DataMembers
    /// WeeklyItems, SpecialItems and SpecialCalendar. The designer's type DataSources are replaced
    /// at that point.
    /// </summary>
    private BindingSource WeeklyScheduleBindingSource;
    private BindingSource SpecialScheduleBindingSource;
    private BindingSource SpecialDayCalendarBindingSource;
    /// <summary>
    /// ActiveSpecialID is bound to the master view model; every other bound property comes from
    /// SpecialDayCalendarBindingSource.
    /// </summary>
    private Midarel.RCS.Controls.SpecialDayCalendar SpecialDayCalendar;

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.DataVisualization.NumericXAxis numericXAxis1 = new Infragistics.Win.DataVisualization.NumericXAxis();
			Infragistics.Win.DataVisualization.CategoryYAxis categoryYAxis1 = new Infragistics.Win.DataVisualization.CategoryYAxis();
			Infragistics.Win.DataVisualization.CategoryHighlightLayer categoryHighlightLayer1 = new Infragistics.Win.DataVisualization.CategoryHighlightLayer();
			Infragistics.Win.DataVisualization.StackedBarSeries stackedBarSeries1 = new Infragistics.Win.DataVisualization.StackedBarSeries();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingScheduleSettingWindow));
			Infragistics.Win.DataVisualization.NumericXAxis numericXAxis2 = new Infragistics.Win.DataVisualization.NumericXAxis();
			Infragistics.Win.DataVisualization.CategoryYAxis categoryYAxis2 = new Infragistics.Win.DataVisualization.CategoryYAxis();
			Infragistics.Win.DataVisualization.CategoryHighlightLayer categoryHighlightLayer2 = new Infragistics.Win.DataVisualization.CategoryHighlightLayer();
			Infragistics.Win.DataVisualization.StackedBarSeries stackedBarSeries2 = new Infragistics.Win.DataVisualization.StackedBarSeries();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.WeeklyScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.SpecialScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.WeeklyTab = new System.Windows.Forms.TabPage();
			this.WeeklyPanel = new System.Windows.Forms.Panel();
			this.WeeklyExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.WeeklyDataChart = new Infragistics.Win.DataVisualization.UltraDataChart();
			this.SpecialTab = new System.Windows.Forms.TabPage();
			this.SpecialPanel = new System.Windows.Forms.Panel();
			this.SpecialDayCalendar = new Midarel.RCS.Controls.SpecialDayCalendar();
			this.SpecialDataChart = new Infragistics.Win.DataVisualization.UltraDataChart();
			this.SpecialExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ScheduleTabControl = new VALRIVIA.Framework.UI.Forms.Control.BasicTabControl();
			this.MasterToolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.MasterStatusStrip = new System.Windows.Forms.StatusStrip();
			this.MessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.MasterMenuStrip = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.FileToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.FileCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExecuteNewToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteCopyToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteDeleteToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.ExecuteEditToolStripMenuItem = new Midarel.RCS.Controls.BindableToolStripMenuItem();
			this.MasterToolStrip = new System.Windows.Forms.ToolStrip();
			this.SaveToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.CopyToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.DeleteToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.EditToolStripButton = new Midarel.RCS.Controls.BindableToolStripButton();
			this.MasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.SpecialDayCalendarBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.WeeklyScheduleBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialScheduleBindingSource)).BeginInit();
			this.WeeklyTab.SuspendLayout();
			this.WeeklyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WeeklyExplorerBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WeeklyDataChart)).BeginInit();
			this.SpecialTab.SuspendLayout();
			this.SpecialPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SpecialDataChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialExplorerBar)).BeginInit();
			this.ScheduleTabControl.SuspendLayout();
			this.MasterToolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.MasterToolStripContainer.ContentPanel.SuspendLayout();
			this.MasterToolStripContainer.TopToolStripPanel.SuspendLayout();
			this.MasterToolStripContainer.SuspendLayout();
			this.MasterStatusStrip.SuspendLayout();
			this.MasterMenuStrip.SuspendLayout();
			this.MasterToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialDayCalendarBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// WeeklyScheduleBindingSource
			// 
			this.WeeklyScheduleBindingSource.DataSource = typeof(Midarel.RCS.ViewModels.BillingWeeklyScheduleViewModel);
			// 
			// SpecialScheduleBindingSource
			// 
			this.SpecialScheduleBindingSource.DataSource = typeof(Midarel.RCS.ViewModels.BillingWeeklyScheduleViewModel);
			// 
			// WeeklyTab
			// 
			this.WeeklyTab.Controls.Add(this.WeeklyPanel);
			this.WeeklyTab.Location = new System.Drawing.Point(4, 22);
			this.WeeklyTab.Name = "WeeklyTab";
			this.WeeklyTab.Size = new System.Drawing.Size(923, 325);
			this.WeeklyTab.TabIndex = 0;
			this.WeeklyTab.Text = "週間";
			// 
			// WeeklyPanel
			// 
			this.WeeklyPanel.Controls.Add(this.WeeklyExplorerBar);
			this.WeeklyPanel.Controls.Add(this.WeeklyDataChart);
			this.WeeklyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WeeklyPanel.Location = new System.Drawing.Point(0, 0);
			this.WeeklyPanel.Name = "WeeklyPanel";
			this.WeeklyPanel.Size = new System.Drawing.Size(923, 325);
			this.WeeklyPanel.TabIndex = 1;
			// 
			// WeeklyExplorerBar
			// 
			this.WeeklyExplorerBar.ColumnSpacing = 0;
			this.WeeklyExplorerBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.WeeklyExplorerBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.WeeklyExplorerBar.GesturesEnabled = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup1.Key = "Sunday";
			ultraExplorerBarGroup1.Text = "日";
			ultraExplorerBarGroup2.Key = "Monday";
			ultraExplorerBarGroup2.Text = "月";
			ultraExplorerBarGroup3.Key = "Tuesday";
			ultraExplorerBarGroup3.Text = "火";
			ultraExplorerBarGroup4.Key = "Wednesday";
			ultraExplorerBarGroup4.Text = "水";
			ultraExplorerBarGroup5.Key = "Thursday";
			ultraExplorerBarGroup5.Text = "木";
			ultraExplorerBarGroup6.Key = "Friday";
			ultraExplorerBarGroup6.Text = "金";
			ultraExplorerBarGroup7.Key = "Saturday";
			ultraExplorerBarGroup7.Text = "土";
			this.WeeklyExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7});
			this.WeeklyExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.SystemColors.Highlight;
			appearance1.ForeColor = System.Drawing.Color.White;
			this.WeeklyExplorerBar.GroupSettings.AppearancesLarge.ActiveHeaderAppearance = appearance1;
			this.WeeklyExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBar;
			this.WeeklyExplorerBar.GroupSpacing = 2;
			this.WeeklyExplorerBar.ImageSizeLarge = new System.Drawing.Size(0, 0);
			this.WeeklyExplorerBar.ImageSizeSmall = new System.Drawing.Size(0, 0);
			appearance2.BackColor = System.Drawing.SystemColors.Highlight;
			appearance2.ForeColor = System.Drawing.Color.White;
			this.WeeklyExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Standard;
			this.WeeklyExplorerBar.ItemSettings.AppearancesLarge.ActiveAppearance = appearance2;
			this.WeeklyExplorerBar.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.WeeklyExplorerBar.ItemSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.WeeklyExplorerBar.Margins.Bottom = 2;
			this.WeeklyExplorerBar.Margins.Left = 2;
			this.WeeklyExplorerBar.Margins.Right = 2;
			this.WeeklyExplorerBar.Margins.Top = 2;
			this.WeeklyExplorerBar.Name = "WeeklyExplorerBar";
			this.WeeklyExplorerBar.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Xml;
			this.WeeklyExplorerBar.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Automatic;
			this.WeeklyExplorerBar.SettingsKey = "";
			this.WeeklyExplorerBar.ShowDefaultContextMenu = false;
			this.WeeklyExplorerBar.Size = new System.Drawing.Size(233, 325);
			this.WeeklyExplorerBar.TabIndex = 8;
			this.WeeklyExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.WeeklyExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
			this.WeeklyExplorerBar.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.WeeklyExplorerBar_ActiveGroupChanged);
			this.WeeklyExplorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.WeeklyExplorerBar_ActiveItemChanged);
			this.WeeklyExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ExplorerBar_GroupExpanding);
			this.WeeklyExplorerBar.GroupExpanding += new Infragistics.Win.UltraWinExplorerBar.GroupExpandingEventHandler(this.ExplorerBar_GroupExpanding);
			this.WeeklyExplorerBar.ItemDoubleClick += new Infragistics.Win.UltraWinExplorerBar.ItemDoubleClickEventHandler(this.ExplorerBar_ItemDoubleClick);
			// 
			// WeeklyDataChart
			// 
			numericXAxis1.Id = new System.Guid("56e085cd-1e7b-470d-a576-95cb32bc7dab");
			numericXAxis1.Interval = 3;
			numericXAxis1.LabelLocation = Infragistics.Win.DataVisualization.AxisLabelsLocation.OutsideTop;
			numericXAxis1.LabelMargin = new System.Windows.Forms.Padding(0, 5, 0, 5);
			numericXAxis1.LabelVerticalAlignment = Infragistics.Portable.Components.UI.VerticalAlignment.Top;
			numericXAxis1.MaximumValue = 24;
			numericXAxis1.MinimumValue = 0;
			numericXAxis1.MinorInterval = 1;
			numericXAxis1.MinorStroke = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.AliceBlue);
			numericXAxis1.TitleHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Center;
			categoryYAxis1.DataSource = this.WeeklyScheduleBindingSource;
			categoryYAxis1.Id = new System.Guid("4191eec4-ce2d-4843-b64e-6f26760520f4");
			categoryYAxis1.Label = "DayOfWeekToString";
			categoryYAxis1.LabelHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Right;
			categoryYAxis1.LabelLocation = Infragistics.Win.DataVisualization.AxisLabelsLocation.OutsideLeft;
			categoryYAxis1.LabelMargin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			categoryYAxis1.TitleHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Center;
			this.WeeklyDataChart.Axes.Add(numericXAxis1);
			this.WeeklyDataChart.Axes.Add(categoryYAxis1);
			this.WeeklyDataChart.BackColor = System.Drawing.Color.White;
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.WeeklyDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.WeeklyDataChart.CrosshairPoint = new Infragistics.Win.DataVisualization.Point(double.NaN, double.NaN);
			this.WeeklyDataChart.Dock = System.Windows.Forms.DockStyle.Right;
			this.WeeklyDataChart.Location = new System.Drawing.Point(233, 0);
			this.WeeklyDataChart.MarkerBrushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.WeeklyDataChart.Name = "WeeklyDataChart";
			this.WeeklyDataChart.Outlines.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))));
			this.WeeklyDataChart.PreviewRect = new Infragistics.Win.DataVisualization.Rectangle(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity);
			categoryHighlightLayer1.AreaFillOpacity = double.NaN;
			categoryHighlightLayer1.Brush = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.AliceBlue);
			categoryHighlightLayer1.CursorPosition = new Infragistics.Win.DataVisualization.Point(double.NaN, double.NaN);
			categoryHighlightLayer1.Id = new System.Guid("90470844-a367-4cde-8ee2-5d45cae773cd");
			categoryHighlightLayer1.MouseOverEnabled = true;
			categoryHighlightLayer1.Opacity = 0.8D;
			categoryHighlightLayer1.Outline = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.Gray);
			categoryHighlightLayer1.Thickness = 1D;
			categoryHighlightLayer1.Title = "Series Title";
			stackedBarSeries1.AreaFillOpacity = double.NaN;
			stackedBarSeries1.DataSource = this.WeeklyScheduleBindingSource;
			stackedBarSeries1.Id = new System.Guid("74d66563-5f6b-4917-8320-8b4aa4e3f706");
			stackedBarSeries1.MouseOverEnabled = true;
			stackedBarSeries1.Outline = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100))))));
			stackedBarSeries1.Title = "Series Title";
			stackedBarSeries1.XAxisId = new System.Guid("56e085cd-1e7b-470d-a576-95cb32bc7dab");
			stackedBarSeries1.YAxisId = new System.Guid("4191eec4-ce2d-4843-b64e-6f26760520f4");
			this.WeeklyDataChart.Series.Add(categoryHighlightLayer1);
			this.WeeklyDataChart.Series.Add(stackedBarSeries1);
			this.WeeklyDataChart.Size = new System.Drawing.Size(690, 325);
			this.WeeklyDataChart.TabIndex = 0;
			this.WeeklyDataChart.Text = "ultraDataChart1";
			this.WeeklyDataChart.TitleFontSize = 12D;
			this.WeeklyDataChart.SeriesMouseLeave += new Infragistics.Win.DataVisualization.MouseEventHandler(this.WeeklyDataChart_SeriesMouseLeave);
			this.WeeklyDataChart.SeriesMouseMove += new Infragistics.Win.DataVisualization.MouseEventHandler(this.WeeklyDataChart_SeriesMouseMove);
			this.WeeklyDataChart.Click += new System.EventHandler(this.WeeklyDataChart_Click);
			// 
			// SpecialTab
			// 
			this.SpecialTab.Controls.Add(this.SpecialPanel);
			this.SpecialTab.Location = new System.Drawing.Point(4, 22);
			this.SpecialTab.Name = "SpecialTab";
			this.SpecialTab.Size = new System.Drawing.Size(923, 325);
			this.SpecialTab.TabIndex = 1;
			this.SpecialTab.Text = "特異日";
			// 
			// SpecialPanel
			// 
			this.SpecialPanel.BackColor = System.Drawing.SystemColors.Window;
			this.SpecialPanel.Controls.Add(this.SpecialDayCalendar);
			this.SpecialPanel.Controls.Add(this.SpecialDataChart);
			this.SpecialPanel.Controls.Add(this.SpecialExplorerBar);
			this.SpecialPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SpecialPanel.Location = new System.Drawing.Point(0, 0);
			this.SpecialPanel.Name = "SpecialPanel";
			this.SpecialPanel.Size = new System.Drawing.Size(923, 325);
			this.SpecialPanel.TabIndex = 2;
			// 
			// SpecialDayCalendar
			// 
			this.SpecialDayCalendar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SpecialDayCalendar.Location = new System.Drawing.Point(633, 18);
			this.SpecialDayCalendar.Name = "SpecialDayCalendar";
			this.SpecialDayCalendar.Size = new System.Drawing.Size(290, 307);
			this.SpecialDayCalendar.TabIndex = 9;
			this.SpecialDayCalendar.TopWeekday = System.DayOfWeek.Sunday;
			// 
			// SpecialDataChart
			// 
			numericXAxis2.Id = new System.Guid("733ad286-00e5-4093-a644-f378ffbd8dd5");
			numericXAxis2.Interval = 3;
			numericXAxis2.LabelLocation = Infragistics.Win.DataVisualization.AxisLabelsLocation.OutsideTop;
			numericXAxis2.LabelMargin = new System.Windows.Forms.Padding(0, 5, 0, 5);
			numericXAxis2.LabelVerticalAlignment = Infragistics.Portable.Components.UI.VerticalAlignment.Top;
			numericXAxis2.MaximumValue = 24;
			numericXAxis2.MinimumValue = 0;
			numericXAxis2.MinorInterval = 1;
			numericXAxis2.MinorStroke = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.AliceBlue);
			numericXAxis2.TitleHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Center;
			categoryYAxis2.DataSource = this.SpecialScheduleBindingSource;
			categoryYAxis2.Id = new System.Guid("e3fd2a25-a5b3-4272-afa9-2c67d72f0c79");
			categoryYAxis2.Label = "SpecialID";
			categoryYAxis2.LabelHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Right;
			categoryYAxis2.LabelLocation = Infragistics.Win.DataVisualization.AxisLabelsLocation.OutsideLeft;
			categoryYAxis2.LabelMargin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			categoryYAxis2.TitleHorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Center;
			this.SpecialDataChart.Axes.Add(numericXAxis2);
			this.SpecialDataChart.Axes.Add(categoryYAxis2);
			this.SpecialDataChart.BackColor = System.Drawing.Color.White;
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(80)))), ((int)(((byte)(155)))), ((int)(((byte)(104)))))));
			this.SpecialDataChart.Brushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))))));
			this.SpecialDataChart.CrosshairPoint = new Infragistics.Win.DataVisualization.Point(double.NaN, double.NaN);
			this.SpecialDataChart.Dock = System.Windows.Forms.DockStyle.Left;
			this.SpecialDataChart.Location = new System.Drawing.Point(233, 0);
			this.SpecialDataChart.MarkerBrushes.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))));
			this.SpecialDataChart.Name = "SpecialDataChart";
			this.SpecialDataChart.Outlines.Add(new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))));
			this.SpecialDataChart.PreviewRect = new Infragistics.Win.DataVisualization.Rectangle(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity);
			categoryHighlightLayer2.AreaFillOpacity = double.NaN;
			categoryHighlightLayer2.Brush = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.AliceBlue);
			categoryHighlightLayer2.CursorPosition = new Infragistics.Win.DataVisualization.Point(double.NaN, double.NaN);
			categoryHighlightLayer2.Id = new System.Guid("c8ec3a08-867e-4382-84d1-15d0c9fd1e0f");
			categoryHighlightLayer2.MouseOverEnabled = true;
			categoryHighlightLayer2.Opacity = 0.8D;
			categoryHighlightLayer2.Outline = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.Gray);
			categoryHighlightLayer2.Thickness = 1D;
			categoryHighlightLayer2.Title = "Series Title";
			stackedBarSeries2.AreaFillOpacity = double.NaN;
			stackedBarSeries2.DataSource = this.SpecialScheduleBindingSource;
			stackedBarSeries2.Id = new System.Guid("608346a1-b255-4c36-9719-5fb3db8269b6");
			stackedBarSeries2.MouseOverEnabled = true;
			stackedBarSeries2.Outline = new Infragistics.Win.DataVisualization.SolidColorBrush(System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100))))));
			stackedBarSeries2.Title = "Series Title";
			stackedBarSeries2.XAxisId = new System.Guid("733ad286-00e5-4093-a644-f378ffbd8dd5");
			stackedBarSeries2.YAxisId = new System.Guid("e3fd2a25-a5b3-4272-afa9-2c67d72f0c79");
			this.SpecialDataChart.Series.Add(categoryHighlightLayer2);
			this.SpecialDataChart.Series.Add(stackedBarSeries2);
			this.SpecialDataChart.Size = new System.Drawing.Size(400, 325);
			this.SpecialDataChart.TabIndex = 0;
			this.SpecialDataChart.Text = "ultraDataChart2";
			this.SpecialDataChart.TitleFontSize = 12D;
			this.SpecialDataChart.SeriesMouseLeave += new Infragistics.Win.DataVisualization.MouseEventHandler(this.SpecialDataChart_SeriesMouseLeave);
			this.SpecialDataChart.SeriesMouseMove += new Infragistics.Win.DataVisualization.MouseEventHandler(this.SpecialDataChart_SeriesMouseMove);
			this.SpecialDataChart.Click += new System.EventHandler(this.SpecialDataChart_Click);
			// 
			// SpecialExplorerBar
			// 
			this.SpecialExplorerBar.ColumnSpacing = 0;
			this.SpecialExplorerBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.SpecialExplorerBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.SpecialExplorerBar.GesturesEnabled = Infragistics.Win.DefaultableBoolean.False;
			ultraExplorerBarGroup8.Key = "Special1";
			appearance3.Image = global::Midarel.RCS.Properties.Resources.Special1_16;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraExplorerBarGroup8.Settings.AppearancesSmall.HeaderAppearance = appearance3;
			ultraExplorerBarGroup8.Text = "特異日１";
			ultraExplorerBarGroup9.Key = "Special2";
			appearance4.Image = global::Midarel.RCS.Properties.Resources.Special2_16;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraExplorerBarGroup9.Settings.AppearancesSmall.HeaderAppearance = appearance4;
			ultraExplorerBarGroup9.Text = "特異日２";
			ultraExplorerBarGroup10.Key = "Special3";
			appearance5.Image = global::Midarel.RCS.Properties.Resources.Special3_16;
			appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraExplorerBarGroup10.Settings.AppearancesSmall.HeaderAppearance = appearance5;
			ultraExplorerBarGroup10.Text = "特異日３";
			ultraExplorerBarGroup11.Key = "Special4";
			appearance6.Image = global::Midarel.RCS.Properties.Resources.Special4_16;
			appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraExplorerBarGroup11.Settings.AppearancesSmall.HeaderAppearance = appearance6;
			ultraExplorerBarGroup11.Text = "特異日４";
			ultraExplorerBarGroup12.Key = "Special5";
			appearance7.Image = global::Midarel.RCS.Properties.Resources.Special5_16;
			appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraExplorerBarGroup12.Settings.AppearancesSmall.HeaderAppearance = appearance7;
			ultraExplorerBarGroup12.Text = "特異日５";
			this.SpecialExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9,
            ultraExplorerBarGroup10,
            ultraExplorerBarGroup11,
            ultraExplorerBarGroup12});
			this.SpecialExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.GroupSettings.AppearancesLarge.ActiveHeaderAppearance = appearance1;
			this.SpecialExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBar;
			this.SpecialExplorerBar.GroupSpacing = 2;
			this.SpecialExplorerBar.ImageSizeLarge = new System.Drawing.Size(16, 16);
			this.SpecialExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Standard;
			this.SpecialExplorerBar.ItemSettings.AppearancesLarge.ActiveAppearance = appearance2;
			this.SpecialExplorerBar.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.SpecialExplorerBar.ItemSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.SpecialExplorerBar.Margins.Bottom = 2;
			this.SpecialExplorerBar.Margins.Left = 2;
			this.SpecialExplorerBar.Margins.Right = 2;
			this.SpecialExplorerBar.Margins.Top = 2;
			this.SpecialExplorerBar.Name = "SpecialExplorerBar";
			this.SpecialExplorerBar.SaveSettingsFormat = Infragistics.Win.SaveSettingsFormat.Xml;
			this.SpecialExplorerBar.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Automatic;
			this.SpecialExplorerBar.SettingsKey = "";
			this.SpecialExplorerBar.ShowDefaultContextMenu = false;
			this.SpecialExplorerBar.Size = new System.Drawing.Size(233, 325);
			this.SpecialExplorerBar.TabIndex = 8;
			this.SpecialExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.SpecialExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
			this.SpecialExplorerBar.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.SpecialExplorerBar_ActiveGroupChanged);
			this.SpecialExplorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.SpecialExplorerBar_ActiveItemChanged);
			this.SpecialExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ExplorerBar_GroupExpanding);
			this.SpecialExplorerBar.GroupExpanding += new Infragistics.Win.UltraWinExplorerBar.GroupExpandingEventHandler(this.ExplorerBar_GroupExpanding);
			this.SpecialExplorerBar.ItemDoubleClick += new Infragistics.Win.UltraWinExplorerBar.ItemDoubleClickEventHandler(this.ExplorerBar_ItemDoubleClick);
			// 
			// ScheduleTabControl
			// 
			this.ScheduleTabControl.Controls.Add(this.WeeklyTab);
			this.ScheduleTabControl.Controls.Add(this.SpecialTab);
			this.ScheduleTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ScheduleTabControl.ItemSize = new System.Drawing.Size(464, 18);
			this.ScheduleTabControl.Location = new System.Drawing.Point(0, 0);
			this.ScheduleTabControl.Name = "ScheduleTabControl";
			this.ScheduleTabControl.SelectedIndex = 0;
			this.ScheduleTabControl.Size = new System.Drawing.Size(931, 351);
			this.ScheduleTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.ScheduleTabControl.TabIndex = 0;
			this.ScheduleTabControl.TabStop = false;
			this.ScheduleTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.ScheduleTabControl_Selected);
			// 
			// MasterToolStripContainer
			// 
			// 
			// MasterToolStripContainer.BottomToolStripPanel
			// 
			this.MasterToolStripContainer.BottomToolStripPanel.Controls.Add(this.MasterStatusStrip);
			// 
			// MasterToolStripContainer.ContentPanel
			// 
			this.MasterToolStripContainer.ContentPanel.Controls.Add(this.ScheduleTabControl);
			this.MasterToolStripContainer.ContentPanel.Size = new System.Drawing.Size(931, 351);
			this.MasterToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MasterToolStripContainer.LeftToolStripPanelVisible = false;
			this.MasterToolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.MasterToolStripContainer.Name = "MasterToolStripContainer";
			this.MasterToolStripContainer.RightToolStripPanelVisible = false;
			this.MasterToolStripContainer.Size = new System.Drawing.Size(931, 422);
			this.MasterToolStripContainer.TabIndex = 2;
			this.MasterToolStripContainer.Text = "toolStripContainer1";
			// 
			// MasterToolStripContainer.TopToolStripPanel
			// 
			this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterMenuStrip);
			this.MasterToolStripContainer.TopToolStripPanel.Controls.Add(this.MasterToolStrip);
			// 
			// MasterStatusStrip
			// 
			this.MasterStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageToolStripStatusLabel});
			this.MasterStatusStrip.Location = new System.Drawing.Point(0, 0);
			this.MasterStatusStrip.Name = "MasterStatusStrip";
			this.MasterStatusStrip.Size = new System.Drawing.Size(931, 22);
			this.MasterStatusStrip.TabIndex = 0;
			// 
			// MessageToolStripStatusLabel
			// 
			this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
			this.MessageToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// MasterMenuStrip
			// 
			this.MasterMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ExecuteToolStripMenuItem});
			this.MasterMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.MasterMenuStrip.Name = "MasterMenuStrip";
			this.MasterMenuStrip.Size = new System.Drawing.Size(931, 26);
			this.MasterMenuStrip.TabIndex = 0;
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileSaveToolStripMenuItem,
            this.FileToolStripSeparator,
            this.FileCloseToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(66, 22);
			this.FileToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// FileSaveToolStripMenuItem
			// 
			this.FileSaveToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.FileSaveToolStripMenuItem.Name = "FileSaveToolStripMenuItem";
			this.FileSaveToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			this.FileSaveToolStripMenuItem.Text = "保存(&S)";
			this.FileSaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripButton_Click);
			// 
			// FileToolStripSeparator
			// 
			this.FileToolStripSeparator.Name = "FileToolStripSeparator";
			this.FileToolStripSeparator.Size = new System.Drawing.Size(127, 6);
			// 
			// FileCloseToolStripMenuItem
			// 
			this.FileCloseToolStripMenuItem.Name = "FileCloseToolStripMenuItem";
			this.FileCloseToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.FileCloseToolStripMenuItem.Text = "閉じる(&C)";
			this.FileCloseToolStripMenuItem.Click += new System.EventHandler(this.FileCloseToolStripMenuItem_Click);
			// 
			// ExecuteToolStripMenuItem
			// 
			this.ExecuteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExecuteNewToolStripMenuItem,
            this.ExecuteCopyToolStripMenuItem,
            this.ExecuteDeleteToolStripMenuItem,
            this.ExecuteEditToolStripMenuItem});
			this.ExecuteToolStripMenuItem.Name = "ExecuteToolStripMenuItem";
			this.ExecuteToolStripMenuItem.Size = new System.Drawing.Size(57, 22);
			this.ExecuteToolStripMenuItem.Text = "編集(&E)";
			// 
			// ExecuteNewToolStripMenuItem
			// 
			this.ExecuteNewToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New16;
			this.ExecuteNewToolStripMenuItem.Name = "ExecuteNewToolStripMenuItem";
			this.ExecuteNewToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.ExecuteNewToolStripMenuItem.Text = "追加(&A)";
			this.ExecuteNewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripButton_Click);
			// 
			// ExecuteCopyToolStripMenuItem
			// 
			this.ExecuteCopyToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.Copy16;
			this.ExecuteCopyToolStripMenuItem.Name = "ExecuteCopyToolStripMenuItem";
			this.ExecuteCopyToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.ExecuteCopyToolStripMenuItem.Text = "コピー(&C)";
			this.ExecuteCopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// ExecuteDeleteToolStripMenuItem
			// 
			this.ExecuteDeleteToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
			this.ExecuteDeleteToolStripMenuItem.Name = "ExecuteDeleteToolStripMenuItem";
			this.ExecuteDeleteToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.ExecuteDeleteToolStripMenuItem.Text = "削除(&D)";
			this.ExecuteDeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
			// 
			// ExecuteEditToolStripMenuItem
			// 
			this.ExecuteEditToolStripMenuItem.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
			this.ExecuteEditToolStripMenuItem.Name = "ExecuteEditToolStripMenuItem";
			this.ExecuteEditToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.ExecuteEditToolStripMenuItem.Text = "パターン編集(&E)";
			this.ExecuteEditToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripButton_Click);
			// 
			// MasterToolStrip
			// 
			this.MasterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.MasterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MasterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripButton,
            this.toolStripSeparator1,
            this.NewToolStripButton,
            this.CopyToolStripButton,
            this.DeleteToolStripButton,
            this.EditToolStripButton});
			this.MasterToolStrip.Location = new System.Drawing.Point(0, 26);
			this.MasterToolStrip.Name = "MasterToolStrip";
			this.MasterToolStrip.Padding = new System.Windows.Forms.Padding(12, 0, 1, 0);
			this.MasterToolStrip.Size = new System.Drawing.Size(931, 25);
			this.MasterToolStrip.Stretch = true;
			this.MasterToolStrip.TabIndex = 1;
			// 
			// SaveToolStripButton
			// 
			this.SaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SaveToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Save16;
			this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SaveToolStripButton.Name = "SaveToolStripButton";
			this.SaveToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// NewToolStripButton
			// 
			this.NewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.NewToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New16;
			this.NewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.NewToolStripButton.Name = "NewToolStripButton";
			this.NewToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.NewToolStripButton.Click += new System.EventHandler(this.NewToolStripButton_Click);
			// 
			// CopyToolStripButton
			// 
			this.CopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CopyToolStripButton.Image = global::Midarel.RCS.Properties.Resources.Copy16;
			this.CopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CopyToolStripButton.Name = "CopyToolStripButton";
			this.CopyToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.CopyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButton_Click);
			// 
			// DeleteToolStripButton
			// 
			this.DeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DeleteToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New_Remove16;
			this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteToolStripButton.Name = "DeleteToolStripButton";
			this.DeleteToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
			// 
			// EditToolStripButton
			// 
			this.EditToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.EditToolStripButton.Image = global::Midarel.RCS.Properties.Resources.New_Edit16;
			this.EditToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EditToolStripButton.Name = "EditToolStripButton";
			this.EditToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.EditToolStripButton.Click += new System.EventHandler(this.EditToolStripButton_Click);
			// 
			// SpecialDayCalendarBindingSource
			// 
			this.SpecialDayCalendarBindingSource.DataSource = typeof(Midarel.RCS.ViewModels.BillingSpecialCalendarViewModel);
			// 
			// BillingScheduleSettingWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(931, 422);
			this.Controls.Add(this.MasterToolStripContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.MasterMenuStrip;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 350);
			this.Name = "BillingScheduleSettingWindow";
			this.SavePosition = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "課金スケジュール設定";
			this.Shown += new System.EventHandler(this.BillingScheduleSettingWindow_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BillingScheduleSettingWindow_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.WeeklyScheduleBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialScheduleBindingSource)).EndInit();
			this.WeeklyTab.ResumeLayout(false);
			this.WeeklyPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WeeklyExplorerBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WeeklyDataChart)).EndInit();
			this.SpecialTab.ResumeLayout(false);
			this.SpecialPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SpecialDataChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialExplorerBar)).EndInit();
			this.ScheduleTabControl.ResumeLayout(false);
			this.MasterToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.MasterToolStripContainer.BottomToolStripPanel.PerformLayout();
			this.MasterToolStripContainer.ContentPanel.ResumeLayout(false);
			this.MasterToolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.MasterToolStripContainer.TopToolStripPanel.PerformLayout();
			this.MasterToolStripContainer.ResumeLayout(false);
			this.MasterToolStripContainer.PerformLayout();
			this.MasterStatusStrip.ResumeLayout(false);
			this.MasterStatusStrip.PerformLayout();
			this.MasterMenuStrip.ResumeLayout(false);
			this.MasterMenuStrip.PerformLayout();
			this.MasterToolStrip.ResumeLayout(false);
			this.MasterToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MasterBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpecialDayCalendarBindingSource)).EndInit();
			this.ResumeLayout(false);

    }

    #endregion
  }
}
