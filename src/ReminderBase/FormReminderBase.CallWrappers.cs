/*
 * Supplies internal static one-line helpers on FormReminderBase, each turning a single operation
 * into a method call. They cover grid column, row and cell lookups, cell value and style changes,
 * decimal, int, bool and date parsing and comparison, string slicing and joining, message boxes,
 * SMTP mail setup and sending, thread starting, text-file writing, and calls into instance methods
 * such as CaseInit, CheckPriceReminder and SaveMore2File. Most operands arrive as object and are
 * cast to their concrete type inside, so a wrong type throws InvalidCastException in the helper.
 * The helpers hold no fields, so callers set the call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;

using Brarafen;

namespace ReminderBase
{
    /// <summary>
    /// 一闲股市行情提醒器
    /// </summary>
    public partial class FormReminderBase : Form
    {
/// <summary>
/// This attribute, and the one ending each following line, applies to the method on the next line,
/// so each helper stays a separate call that the JIT does not fold into its caller. Results follow
/// the wrapped member exactly: ParseDecimal("12.5") gives 12.5 under a culture with a dot
/// separator, throws FormatException for "abc" and ArgumentNullException for null;
/// IsGreaterOrEqual(10, 10) is true where IsDecimalGreater(10, 10) is false;
/// SubstringRange("600000", 0, 2) gives "60" but throws ArgumentOutOfRangeException when start plus
/// length passes the string's end.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunBootstrap(){Startup.Initializer.DoNothing();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrentAssembly(){return System.Reflection.Assembly.GetExecutingAssembly();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetManifestStream(object e,object m){return((System.Reflection.Assembly)e).GetManifestResourceStream((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysTrue(){return true;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AlwaysFalse(){return false;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridColumns(object e){return((System.Windows.Forms.DataGridView)e).Columns;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetColumnByName(object e,object m){return((System.Windows.Forms.DataGridViewColumnCollection)e)[(string)m];}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetBandIndex(object e){return((System.Windows.Forms.DataGridViewBand)e).Index;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetCellEventColumnIndex(object e){return((System.Windows.Forms.DataGridViewCellEventArgs)e).ColumnIndex;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridRows(object e){return((System.Windows.Forms.DataGridView)e).Rows;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetCellEventRowIndex(object e){return((System.Windows.Forms.DataGridViewCellEventArgs)e).RowIndex;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowAt(object e,int m){return((System.Windows.Forms.DataGridViewRowCollection)e)[m];}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowCells(object e){return((System.Windows.Forms.DataGridViewRow)e).Cells;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellByName(object e,object m){return((System.Windows.Forms.DataGridViewCellCollection)e)[(string)m];}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellValue(object e){return((System.Windows.Forms.DataGridViewCell)e).Value;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal ParseDecimal(object e){return decimal.Parse((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsGreaterOrEqual(decimal e,decimal m){return e >= m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessage(object e,object m){return System.Windows.Forms.MessageBox.Show((string)e,(string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellAt(object e,int m){return((System.Windows.Forms.DataGridViewCellCollection)e)[m];}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellStyle(object e){return((System.Windows.Forms.DataGridViewCell)e).Style;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetBlackColor(){return System.Drawing.Color.Black;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetForeColor(object e,System.Drawing.Color m){((System.Windows.Forms.DataGridViewCellStyle)e).ForeColor=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetStringLength(object e){return((string)e).Length;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object SubstringRange(object e,int m,int o){return((string)e).Substring(m,o);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object SubstringFrom(object e,int m){return((string)e).Substring(m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ParseInt(object e){return int.Parse((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.DateTime GetToday(){return System.DateTime.Today;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsEarlier(System.DateTime e,System.DateTime m){return e < m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetUtf8Encoding(){return System.Text.Encoding.UTF8;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatThree(object e,object m,object o){return string.Concat((string)e,(string)m,(string)o);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetBytes3(object e,object m){return((System.Text.Encoding)e).GetBytes((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ComputeHash2(object e,object m){return ((System.Security.Cryptography.HashAlgorithm)e).ComputeHash((byte[])m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ToBase64(object e){return System.Convert.ToBase64String((byte[])e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static char GetCharAt(object e,int m){return((string)e)[m];}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsSameString(object e,object m){return(string)e==(string)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControlText(object e){return((System.Windows.Forms.Control)e).Text;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetCheckBoxCount(object e){return((System.Collections.Generic.List<System.Windows.Forms.CheckBox>)e).Count;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object TrimText(object e){return((string)e).Trim();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlText(object e,object m){((System.Windows.Forms.Control)e).Text=(string)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPasswordChar(object e,char m){((System.Windows.Forms.TextBox)e).PasswordChar=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellValue(object e,object m){((System.Windows.Forms.DataGridViewCell)e).Value=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void OnGdvCellValueChanged(object e,object m){((FormReminderBase)e).GdvCellValueChanged((System.Windows.Forms.DataGridViewCellEventArgs)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CallCaseInit(object e){((FormReminderBase)e).CaseInit();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CallFinishCaseInit(object e){((FormReminderBase)e).FinishCaseInit();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetRowCount(object e){return((System.Windows.Forms.DataGridViewRowCollection)e).Count;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlEnabled(object e,bool m){((System.Windows.Forms.Control)e).Enabled=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReadMarketFromWeb(object e){((MarketBase)e).ReadFromWeb();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEnumeratorOf(object e){return ((System.Collections.IEnumerable)e).GetEnumerator();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrentItem(object e){return((System.Collections.IEnumerator)e).Current;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowCombineCode(object e,object m){return((MarketBase)e).GetCombineCode((System.Windows.Forms.DataGridViewRow)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetDictionaryCount(object e){return((System.Collections.Generic.Dictionary<string,string>)e).Count;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AdvanceEnumerator(object e){return((System.Collections.IEnumerator)e).MoveNext();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeObject(object e){((System.IDisposable)e).Dispose();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ProcessEvents(){System.Windows.Forms.Application.DoEvents();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool HasCellValue(object e){return CellHasValue((System.Windows.Forms.DataGridViewCell)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetElementGrid(object e){return ((System.Windows.Forms.DataGridViewElement)e).DataGridView;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ContainsColumn(object e,object m){return((System.Windows.Forms.DataGridViewColumnCollection)e).Contains((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ParseBool(object e){return bool.Parse((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatStrings(object e){return string.Concat((string[])e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsChecked(object e){return ((System.Windows.Forms.CheckBox)e).Checked;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatTwo(object e,object m){return string.Concat((string)e,(string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessageOnly(object e){return System.Windows.Forms.MessageBox.Show((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDecimalEqual(decimal e,decimal m){return e == m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDecimalGreater(decimal e,decimal m){return e > m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ContainsText(object e,object m){return((string)e).Contains((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellTag2(object e,object m){((System.Windows.Forms.DataGridViewCell)e).Tag=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetGreenColor(){return System.Drawing.Color.Green;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetRedColor(){return System.Drawing.Color.Red;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellTag(object e){return((System.Windows.Forms.DataGridViewCell)e).Tag;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDecimalLess(decimal e,decimal m){return e < m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal MultiplyDecimal(decimal e,decimal m){return e * m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal GetNumericValue(object e){return ((System.Windows.Forms.NumericUpDown)e).Value;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal AddDecimal(decimal e,decimal m){return e + m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal SubtractDecimal(decimal e,decimal m){return e - m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatFour(object e,object m,object o,object t){return string.Concat((string)e,(string)m,(string)o,(string)t);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.DateTime ParseDate(object e){return System.DateTime.Parse((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDateAfter(System.DateTime e,System.DateTime m){return e > m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeCheckPriceReminder(object e,object m){((FormReminderBase)e).CheckPriceReminder((System.Windows.Forms.DataGridViewRow)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeAddMessage(object e,object m,object o){((FormMsg)e).AddMsg((string)m,(string)o);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowControl(object e){((System.Windows.Forms.Control)e).Show();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsWxLogined(object e){return((Brarafen.WxApi)e).Logined;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SendSelfMessage(object e,object m){((Brarafen.WxApi)e).SendMsg2Self((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool FocusControl(object e){return((System.Windows.Forms.Control)e).Focus();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellHelp(object e,object m){((FormCellHelp)e).SetCell((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ActivateForm2(object e){((System.Windows.Forms.Form)e).Activate();}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsStringNotEqual(object e,object m){return (string)e!=(string)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetThreadBackground(object e,bool m){((System.Threading.Thread)e).IsBackground=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void StartThread(object e,object m){((System.Threading.Thread)e).Start(m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsThreadAlive(object e){return((System.Threading.Thread)e).IsAlive;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object SplitText(object e,object m){return((string)e).Split((char[])m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSmtpEnableSsl(object e,bool m){((System.Net.Mail.SmtpClient)e).EnableSsl=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSmtpUseDefaultCredentials(object e,bool m){((System.Net.Mail.SmtpClient)e).UseDefaultCredentials=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSmtpCredentials(object e,object m){((System.Net.Mail.SmtpClient)e).Credentials=(System.Net.ICredentialsByHost)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSmtpTimeout(object e,int m){((System.Net.Mail.SmtpClient)e).Timeout=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailFrom(object e,object m){((System.Net.Mail.MailMessage)e).From=(System.Net.Mail.MailAddress)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMailTo(object e){return((System.Net.Mail.MailMessage)e).To;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddMailAddress(object e,object m){((System.Net.Mail.MailAddressCollection)e).Add((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailSubject(object e,object m){((System.Net.Mail.MailMessage)e).Subject=(string)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailBodyEncoding(object e,object m){((System.Net.Mail.MailMessage)e).BodyEncoding=(System.Text.Encoding)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailPriority(object e,System.Net.Mail.MailPriority m){((System.Net.Mail.MailMessage)e).Priority=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailBody(object e,object m){((System.Net.Mail.MailMessage)e).Body=(string)m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMailIsBodyHtml(object e,bool m){((System.Net.Mail.MailMessage)e).IsBodyHtml=m;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SendMail(object e,object m){((System.Net.Mail.SmtpClient)e).Send((System.Net.Mail.MailMessage)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReplaceText(object e,object m,object o){return((string)e).Replace((string)m,(string)o);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrentDomain(){return System.AppDomain.CurrentDomain;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetBaseDirectory(object e){return((System.AppDomain)e).BaseDirectory;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateTextFile(object e){return System.IO.File.CreateText((string)e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.DateTime GetNow(){return System.DateTime.Now;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void WriteLine2(object e,object m){((System.IO.TextWriter)e).WriteLine((string)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Size GetFormSize(object e){return((System.Windows.Forms.Form)e).Size;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatObjects(object e,object m,object o){return string.Concat(e,m,o);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.FormWindowState GetWindowState(object e){return((System.Windows.Forms.Form)e).WindowState;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatObjectArray(object e){return string.Concat((object[])e);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SaveMoreToFile(object e,object m){((FormReminderBase)e).SaveMore2File((System.IO.StreamWriter)m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void WriteDecimal(object e,decimal m){((System.IO.TextWriter)e).WriteLine(m);}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CloseWriter(object e){((System.IO.TextWriter)e).Close();}
    }
}
