/*
 * Wraps single Windows Forms, file, text, sound, timer, dialog and process operations in static
 * methods that take their target as object and cast it to the concrete type before the member
 * access. Some return an object that feeds the next wrapper in a chain, such as a collection from
 * a getter passed to an Add or Contains wrapper. The NoInlining attribute keeps each wrapper as
 * its own call instead of letting the JIT merge it into the caller. There is no shared state; each
 * method acts only on its arguments, and a wrong-typed target throws InvalidCastException at the
 * cast.
 */
using System;
using System.Windows.Forms;

namespace ReminderBase
{
  public partial class FormReminderBase : Form
  {
    /// <summary>
    /// Returns the cell's item collection typed as object; pass that result as the target of
    /// ComboCellItemsContain, which casts it back to DataGridViewComboBoxCell.ObjectCollection.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetComboCellItems(object target)
    {
      return ((DataGridViewComboBoxCell)target).Items;
    }

    /// <summary>
    /// Membership is decided by the collection's Contains, which compares with Equals, so a boxed
    /// value matches an equal item rather than only the same instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ComboCellItemsContain(object target, object value)
    {
      return ((DataGridViewComboBoxCell.ObjectCollection)target).Contains(value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlVisible(object target, bool value)
    {
      ((Control)target).Visible = value;
    }

    /// <summary>
    /// Point is a struct, so this returns a copy; changing the returned value moves nothing until
    /// it is written back through SetControlLocation.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Point GetControlLocation(object target)
    {
      return ((Control)target).Location;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlLocation(object target, System.Drawing.Point value)
    {
      ((Control)target).Location = value;
    }

    /// <summary>
    /// A null path casts to a null string, and File.Exists then returns false rather than throwing,
    /// as it also does for paths it cannot check.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool FileExists(object target)
    {
      return System.IO.File.Exists((string)target);
    }

    /// <summary>
    /// Returns the next line without its line terminator, or null once the reader is at end of
    /// input; callers looping on it should stop on null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ReadLineFromReader(object target)
    {
      return ((System.IO.TextReader)target).ReadLine();
    }

    /// <summary>
    /// Ordinal search for one character; returns the zero-based index of the first match or -1. For
    /// "key=value" and '=' the result is 3.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int IndexOfChar(object target, char value)
    {
      return ((string)target).IndexOf(value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormSize(object target, System.Drawing.Size value)
    {
      ((Form)target).Size = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCheckBoxChecked(object target, bool value)
    {
      ((CheckBox)target).Checked = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetNumericValue(object target, decimal value)
    {
      ((NumericUpDown)target).Value = value;
    }

    /// <summary>
    /// The string overload of IndexOf compares using the current culture, unlike the char overload
    /// in IndexOfChar. An empty search string yields 0, and a null one throws
    /// ArgumentNullException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int IndexOfText(object target, object value)
    {
      return ((string)target).IndexOf((string)value);
    }

    /// <summary>
    /// Calls LoadMoreFromFile on the form instance; the value must be a StreamReader, not just any
    /// TextReader, or the cast throws.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InvokeLoadMoreFromFile(object target, object value)
    {
      ((FormReminderBase)target).LoadMoreFromFile((System.IO.StreamReader)value);
    }

    /// <summary>
    /// Throws FormatException if the text is not valid Base64; the byte array is returned as object
    /// and is meant to be the value passed to DecodeBytesWithEncoding.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object DecodeBase64ToBytes(object target)
    {
      return System.Convert.FromBase64String((string)target);
    }

    /// <summary>
    /// The target is the Encoding and the value is the byte array, so the order is reversed from
    /// DecodeBase64ToBytes, whose output goes in as the second argument here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object DecodeBytesWithEncoding(object target, object value)
    {
      return ((System.Text.Encoding)target).GetString((byte[])value);
    }

    /// <summary>
    /// Inserts count new empty rows starting at index; with index 2 and count 3, the rows formerly
    /// at 2 and after move to 5 and after.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InsertGridRowAt(object target, int index, int count)
    {
      ((DataGridViewRowCollection)target).Insert(index, count);
    }

    /// <summary>
    /// With overwrite false, File.Copy throws IOException if the destination already exists; with
    /// true it replaces that file.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CopyFile(object source, object destination, bool overwrite)
    {
      System.IO.File.Copy((string)source, (string)destination, overwrite);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseReader(object target)
    {
      ((System.IO.TextReader)target).Close();
    }

    /// <summary>
    /// The upper bound is exclusive: Next(1, 6) returns 1 through 5. Equal bounds return minValue,
    /// and minValue greater than maxValue throws ArgumentOutOfRangeException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int NextRandomInRange(object target, int minValue, int maxValue)
    {
      return ((Random)target).Next(minValue, maxValue);
    }

    /// <summary>
    /// Starts whatever the string names through the shell or as an executable; Process.Start
    /// returns the Process as object, or null when no new process was started.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object StartProcess(object target)
    {
      return System.Diagnostics.Process.Start((string)target);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseForm(object target)
    {
      ((Form)target).Close();
    }

    /// <summary>
    /// Disposes any Component, including forms, timers and tray icons; the object must not be used
    /// afterwards.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeComponent(object target)
    {
      ((System.ComponentModel.Component)target).Dispose();
    }

    /// <summary>
    /// Enabling starts the Windows Forms timer and disabling stops it; Tick handlers run on the UI
    /// thread.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTimerEnabled(object target, bool value)
    {
      ((Timer)target).Enabled = value;
    }

    /// <summary>
    /// The explicit decimal-to-int conversion truncates toward zero, so 2.9 gives 2 and -2.9 gives
    /// -2; a value outside the int range throws OverflowException regardless of checked context.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int DecimalToInt(decimal value)
    {
      return (int)value;
    }

    /// <summary>
    /// The Windows Forms timer interval is in milliseconds and must be at least 1, otherwise the
    /// setter throws ArgumentOutOfRangeException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTimerInterval(object target, int value)
    {
      ((Timer)target).Interval = value;
    }

    /// <summary>
    /// Setting a new location does not load the file; LoadSound or PlaySound does that.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSoundLocation(object target, object value)
    {
      ((System.Media.SoundPlayer)target).SoundLocation = (string)value;
    }

    /// <summary>
    /// Loads the sound synchronously, so a missing or invalid file surfaces here as an exception
    /// rather than later during playback.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LoadSound(object target)
    {
      ((System.Media.SoundPlayer)target).Load();
    }

    /// <summary>
    /// Play returns at once and plays on another thread; it loads the file first if LoadSound was
    /// not called.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PlaySound(object target)
    {
      ((System.Media.SoundPlayer)target).Play();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDialogFileName(object target, object value)
    {
      ((FileDialog)target).FileName = (string)value;
    }

    /// <summary>
    /// The filter string uses pairs of description and pattern separated by '|', for example
    /// "Text|*.txt|All|*.*"; a malformed string makes the setter throw ArgumentException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDialogFilter(object target, object value)
    {
      ((FileDialog)target).Filter = (string)value;
    }

    /// <summary>
    /// Blocks until the dialog closes; callers should read GetDialogFileName only when the result
    /// is DialogResult.OK.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static DialogResult ShowCommonDialog(object target)
    {
      return ((CommonDialog)target).ShowDialog();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDialogFileName(object target)
    {
      return ((FileDialog)target).FileName;
    }

    /// <summary>
    /// Returns null when the grid has no current cell, and GetCellRowIndex would then fail on that
    /// null target.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetGridCurrentCell(object target)
    {
      return ((DataGridView)target).CurrentCell;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetCellRowIndex(object target)
    {
      return ((DataGridViewCell)target).RowIndex;
    }

    /// <summary>
    /// Detaches the row from the grid; a detached row can later be passed to InsertGridRow at
    /// another index, which throws if the row still belongs to a grid.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RemoveGridRow(object target, object value)
    {
      ((DataGridViewRowCollection)target).Remove((DataGridViewRow)value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InsertGridRow(object target, int index, object row)
    {
      ((DataGridViewRowCollection)target).Insert(index, (DataGridViewRow)row);
    }

    /// <summary>
    /// DataGridViewBand is the common base of rows and columns, so this selects or deselects
    /// either.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGridBandSelected(object target, bool value)
    {
      ((DataGridViewBand)target).Selected = value;
    }

    /// <summary>
    /// The cell must belong to this grid and be visible, otherwise setting CurrentCell throws;
    /// setting it can also scroll the grid to that cell.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGridCurrentCell(object target, object value)
    {
      ((DataGridView)target).CurrentCell = (DataGridViewCell)value;
    }

    /// <summary>
    /// Shows the form modally and blocks the caller until it closes, returning its DialogResult.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static DialogResult ShowFormDialog(object target)
    {
      return ((Form)target).ShowDialog();
    }

    /// <summary>
    /// Returns the FormMinOption instance's own answer; this wrapper adds no logic.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ShouldRememberMinOption(object target)
    {
      return ((FormMinOption)target).RememberMinOption();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsMinChooseNormal(object target)
    {
      return ((FormMinOption)target).MinChooseNormal();
    }

    /// <summary>
    /// The tray icon shows nothing until an Icon is set and SetTrayIconVisible is called with true.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTrayIcon(object target, object value)
    {
      ((NotifyIcon)target).Icon = (System.Drawing.Icon)value;
    }

    /// <summary>
    /// Together with SetTrayIconVisible and SetWindowState, this controls whether the window
    /// appears in the taskbar, the notification area, or both.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShowInTaskbar(object target, bool value)
    {
      ((Form)target).ShowInTaskbar = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTrayIconVisible(object target, bool value)
    {
      ((NotifyIcon)target).Visible = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetWindowState(object target, FormWindowState value)
    {
      ((Form)target).WindowState = value;
    }

    /// <summary>
    /// Brings the form to the foreground and gives it focus if the application is allowed to.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ActivateForm(object target)
    {
      ((Form)target).Activate();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControlTag(object target)
    {
      return ((Control)target).Tag;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlTag(object target, object value)
    {
      ((Control)target).Tag = value;
    }

    /// <summary>
    /// Removal matches by delegate equality, so the value must equal the handler that
    /// SubscribeDogWatching added; removing a handler never added does nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void UnsubscribeDogWatching(object target, object value)
    {
      ((Brarafen.WxApi)target).DogWatchingCb -= (Brarafen.WxApi.DogWatchingEventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWxNickname(object target)
    {
      return ((Brarafen.WxApi)target).GetNickname();
    }

    /// <summary>
    /// Each call adds the handler again, so subscribing twice makes it run twice per event.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeDogWatching(object target, object value)
    {
      ((Brarafen.WxApi)target).DogWatchingCb += (Brarafen.WxApi.DogWatchingEventHandler)value;
    }

    /// <summary>
    /// Calls DogWatchingAsyn on the Brarafen.WxApi instance; handlers added through
    /// SubscribeDogWatching need to be in place before this call if they are to see every event.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void StartDogWatchingAsync(object target)
    {
      ((Brarafen.WxApi)target).DogWatchingAsyn();
    }

    /// <summary>
    /// Dispose(bool) is protected, and this static method can call it only because it is a member
    /// of FormReminderBase itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object target, bool value)
    {
      ((FormReminderBase)target).Dispose(value);
    }

    /// <summary>
    /// Each SuspendLayout must be balanced by a ResumeLayout on the same control before layout runs
    /// again; SuspendLayoutForCreate has an identical body.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayout(object target)
    {
      ((Control)target).SuspendLayout();
    }

    /// <summary>
    /// ISupportInitialize.BeginInit defers property validation until EndInit is called on the same
    /// object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BeginComponentInit(object target)
    {
      ((System.ComponentModel.ISupportInitialize)target).BeginInit();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuspendLayoutForCreate(object target)
    {
      ((Control)target).SuspendLayout();
    }

    /// <summary>
    /// Returns the ControlCollection typed as object, as the target for AddControlToCollection;
    /// GetChildControls has an identical body.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControlControls(object target)
    {
      return ((Control)target).Controls;
    }

    /// <summary>
    /// Adding a control that already has another parent moves it into this collection.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddControlToCollection(object target, object value)
    {
      ((Control.ControlCollection)target).Add((Control)value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlFont(object target, object value)
    {
      ((Control)target).Font = (System.Drawing.Font)value;
    }

    /// <summary>
    /// Sets the control's Name, not its visible text; SetControlIdentifier has an identical body.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlName(object target, object value)
    {
      ((Control)target).Name = (string)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object target, System.Drawing.Size value)
    {
      ((Control)target).Size = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlTabIndex(object target, int value)
    {
      ((Control)target).TabIndex = value;
    }

    /// <summary>
    /// GroupBox and LinkLabel have their own TabStop wrappers, since each cast names the concrete
    /// type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGroupBoxTabStop(object target, bool value)
    {
      ((GroupBox)target).TabStop = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetButtonVisualStyleBackColor(object target, bool value)
    {
      ((ButtonBase)target).UseVisualStyleBackColor = value;
    }

    /// <summary>
    /// Adds an EventHandler to the control's Click event; the value must be an EventHandler
    /// delegate or the cast throws.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeControlClick(object target, object value)
    {
      ((Control)target).Click += (EventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlAutoSize(object target, bool value)
    {
      ((Control)target).AutoSize = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeCheckBoxCheckedChanged(object target, object value)
    {
      ((CheckBox)target).CheckedChanged += (EventHandler)value;
    }

    /// <summary>
    /// ColumnCount and RowCount set the grid size, while the style collections reached through
    /// GetTableColumnStyles and GetTableRowStyles size each column and row; the counts and styles
    /// are set separately.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTableCellBorderStyle(object target, TableLayoutPanelCellBorderStyle value)
    {
      ((TableLayoutPanel)target).CellBorderStyle = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTableColumnCount(object target, int value)
    {
      ((TableLayoutPanel)target).ColumnCount = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableColumnStyles(object target)
    {
      return ((TableLayoutPanel)target).ColumnStyles;
    }

    /// <summary>
    /// Returns the zero-based index at which the style was added.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int AddTableColumnStyle(object target, object value)
    {
      return ((TableLayoutColumnStyleCollection)target).Add((ColumnStyle)value);
    }

    /// <summary>
    /// The TableLayoutPanel's Controls is a TableLayoutControlCollection, which is the cast that
    /// AddTableControlAt needs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableControls(object target)
    {
      return ((TableLayoutPanel)target).Controls;
    }

    /// <summary>
    /// Column comes before row: AddTableControlAt(target, box, 1, 0) places box in the second
    /// column of the first row.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddTableControlAt(object target, object control, int column, int row)
    {
      ((TableLayoutControlCollection)target).Add((Control)control, column, row);
    }

    /// <summary>
    /// Dock and Anchor both govern how the control follows its parent's size.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlDock(object target, DockStyle value)
    {
      ((Control)target).Dock = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTableRowCount(object target, int value)
    {
      ((TableLayoutPanel)target).RowCount = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableRowStyles(object target)
    {
      return ((TableLayoutPanel)target).RowStyles;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int AddTableRowStyle(object target, object value)
    {
      return ((TableLayoutRowStyleCollection)target).Add((RowStyle)value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlAnchor(object target, AnchorStyles value)
    {
      ((Control)target).Anchor = value;
    }

    /// <summary>
    /// Validated is raised only after the control's validation succeeded, so a handler here sees an
    /// accepted value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeControlValidated(object target, object value)
    {
      ((Control)target).Validated += (EventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetComboBoxDropDownStyle(object target, ComboBoxStyle value)
    {
      ((ComboBox)target).DropDownStyle = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetListFormattingEnabled(object target, bool value)
    {
      ((ListControl)target).FormattingEnabled = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetComboBoxItems(object target)
    {
      return ((ComboBox)target).Items;
    }

    /// <summary>
    /// The value must be an object array; a string array also passes because C# array covariance
    /// makes string[] castable to object[].
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddComboBoxItemRange(object target, object value)
    {
      ((ComboBox.ObjectCollection)target).AddRange((object[])value);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeControlTextChanged(object target, object value)
    {
      ((Control)target).TextChanged += (EventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlMargin(object target, System.Windows.Forms.Padding value)
    {
      ((Control)target).Margin = value;
    }

    /// <summary>
    /// The span must be at least 1, otherwise SetRowSpan throws ArgumentOutOfRangeException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTableRowSpan(object target, object control, int span)
    {
      ((TableLayoutPanel)target).SetRowSpan((Control)control, span);
    }

    /// <summary>
    /// CheckState.Indeterminate also makes Checked read as true.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCheckBoxCheckState(object target, CheckState value)
    {
      ((CheckBox)target).CheckState = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLinkLabelTabStop(object target, bool value)
    {
      ((LinkLabel)target).TabStop = value;
    }

    /// <summary>
    /// Adds a LinkLabelLinkClickedEventHandler, not a plain EventHandler.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeLinkLabelClicked(object target, object value)
    {
      ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetBlueColor()
    {
      return System.Drawing.Color.Blue;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlForeColor(object target, System.Drawing.Color value)
    {
      ((Control)target).ForeColor = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPanelBorderStyle(object target, BorderStyle value)
    {
      ((Panel)target).BorderStyle = value;
    }

    /// <summary>
    /// DecimalPlaces must be from 0 to 99, otherwise the setter throws ArgumentOutOfRangeException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetNumericDecimalPlaces(object target, int value)
    {
      ((NumericUpDown)target).DecimalPlaces = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetNumericIncrement(object target, decimal value)
    {
      ((NumericUpDown)target).Increment = value;
    }

    /// <summary>
    /// Lowering Maximum below Minimum also lowers Minimum, and the current Value is pulled into the
    /// new range.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetNumericMaximum(object target, decimal value)
    {
      ((NumericUpDown)target).Maximum = value;
    }

    /// <summary>
    /// Raising Minimum above Maximum also raises Maximum; when Minimum and Maximum are both set,
    /// the order of the two calls decides which value wins.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetNumericMinimum(object target, decimal value)
    {
      ((NumericUpDown)target).Minimum = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeTimerTick(object target, object value)
    {
      ((Timer)target).Tick += (EventHandler)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTrayIconText(object target, object value)
    {
      ((NotifyIcon)target).Text = (string)value;
    }

    /// <summary>
    /// Tray icon clicks arrive on the NotifyIcon, not on the form.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeTrayIconClick(object target, object value)
    {
      ((NotifyIcon)target).Click += (EventHandler)value;
    }

    /// <summary>
    /// ValueChanged is also raised when code changes Value through SetNumericValue or when the
    /// range setters move it, not only for user input.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeNumericValueChanged(object target, object value)
    {
      ((NumericUpDown)target).ValueChanged += (EventHandler)value;
    }

    /// <summary>
    /// The value must implement IButtonControl; pressing Enter in the form then clicks that button.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormAcceptButton(object target, object value)
    {
      ((Form)target).AcceptButton = (IButtonControl)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetContainerAutoScaleMode(object target, AutoScaleMode value)
    {
      ((ContainerControl)target).AutoScaleMode = value;
    }

    /// <summary>
    /// ClientSize excludes the border and title bar, unlike the full size set by SetFormSize.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormClientSize(object target, System.Drawing.Size value)
    {
      ((Form)target).ClientSize = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetChildControls(object target)
    {
      return ((Control)target).Controls;
    }

    /// <summary>
    /// The cast is to FormReminderBase rather than Control because DoubleBuffered is protected, and
    /// C# allows protected access here only through an instance of this class.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlDoubleBuffered(object target, bool value)
    {
      ((FormReminderBase)target).DoubleBuffered = value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlIdentifier(object target, object value)
    {
      ((Control)target).Name = (string)value;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormStartPosition(object target, FormStartPosition value)
    {
      ((Form)target).StartPosition = value;
    }

    /// <summary>
    /// A FormClosing handler can set Cancel on its event arguments to keep the form open.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SubscribeFormClosing(object target, object value)
    {
      ((Form)target).FormClosing += (FormClosingEventHandler)value;
    }
  }
}
