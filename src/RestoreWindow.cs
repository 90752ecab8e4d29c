/*
 * Lists the profiles of a RestoreSource and writes the selected ones to Windows. Profiles not yet
 * stored start selected; those already stored start unselected and are replaced only after a
 * confirmation. Writing runs on a worker thread, and each row then shows its result, with the
 * reason of a failure as its tooltip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using KWiFiBackup.Model;
using KWiFiBackup.Wlan;

namespace KWiFiBackup;

public partial class RestoreWindow : Window
{
    private readonly List<RestoreRow> _rows;

    private readonly int _adapters;

    private bool _busy;

    public RestoreWindow(RestoreSource source)
    {
        InitializeComponent();
        Theme.Attach(this);
        HeadingText.Text = source.Heading;
        SourceText.Text = source.Text;
        var stored = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        try
        {
            stored.UnionWith(WifiStore.Load(out _adapters).Select(n => n.Profile.Name));
        }
        catch (WlanException)
        {
            // Without the WLAN service nothing is stored and no adapter can take the profiles,
            // which Restore_Click reports.
        }
        _rows = source.Profiles.Select(p => new RestoreRow(p, stored.Contains(p.Name), source.FromThisPc)).ToList();
        foreach (RestoreRow row in _rows)
        {
            row.PropertyChanged += delegate { UpdateButton(); };
        }
        ProfileList.ItemsSource = _rows;
        ExistingHint.Visibility = _rows.Any(r => r.Exists) ? Visibility.Visible : Visibility.Collapsed;
        Closing += (_, e) => e.Cancel = _busy;
        UpdateButton();
    }

    private void UpdateButton()
    {
        int count = _rows.Count(r => r.Selected);
        RestoreButton.Content = string.Format(count == 1 ? L.Restore_ButtonOne : L.Restore_ButtonMany, count);
        RestoreButton.IsEnabled = count > 0;
    }

    private async void Restore_Click(object sender, RoutedEventArgs e)
    {
        List<RestoreRow> selected = _rows.Where(r => r.Selected).ToList();
        if (_adapters == 0)
        {
            MessageWindow.Show(this, L.Restore_DialogTitle, L.Problem_NoAdapterRestore, MessageKind.Error);
            return;
        }
        int existing = selected.Count(r => r.Exists);
        if (existing > 0 && !MessageWindow.Show(this, L.Restore_DialogTitle,
                string.Format(existing == 1 ? L.Restore_ConfirmReplaceOne : L.Restore_ConfirmReplaceMany, existing),
                MessageKind.Question, L.Restore_Replace, L.Button_Cancel))
        {
            return;
        }
        Cursor = Cursors.Wait;
        IsEnabled = false;
        _busy = true;
        List<string?> reasons = await Task.Run(() => selected.Select(r => Write(r.Profile.Xml)).ToList());
        _busy = false;
        Cursor = null;
        IsEnabled = true;
        for (int i = 0; i < selected.Count; i++)
        {
            selected[i].Done(reasons[i]);
        }
        foreach (RestoreRow row in _rows)
        {
            row.CanSelect = false;
        }
        RestoreButton.Visibility = Visibility.Collapsed;
        CloseButton.Content = L.Button_Close;
        int failed = reasons.Count(r => r != null);
        int restored = reasons.Count - failed;
        string text = failed > 0
            ? string.Format(L.Restore_DonePartial, restored, failed)
            : string.Format(restored == 1 ? L.Restore_DoneOne : L.Restore_DoneMany, restored);
        MessageWindow.Show(this, L.Restore_DialogTitle, text, failed > 0 ? MessageKind.Warning : MessageKind.Success);
    }

    private static string? Write(string xml)
    {
        try
        {
            return WifiStore.Write(xml);
        }
        catch (WlanException ex)
        {
            return MainWindow.Explain(ex);
        }
    }
}

/// <summary>
/// One profile in the restore list.
/// </summary>
public sealed class RestoreRow : INotifyPropertyChanged
{
    private bool _selected;

    private bool _canSelect = true;

    internal RestoreRow(WifiProfile profile, bool exists, bool fromThisPc)
    {
        Profile = profile;
        Exists = exists;
        _selected = !exists;
        Result = exists ? L.Result_Exists : L.Result_New;
        ResultDetail = exists ? L.Result_ExistsDetail : null;
        var notes = new List<string>();
        if (profile.IsEnterprise)
        {
            notes.Add(L.Note_EnterpriseRestore);
        }
        if (profile.KeyProtected && !fromThisPc)
        {
            notes.Add(L.Note_KeyProtectedRestore);
        }
        Note = string.Join(" · ", notes);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    internal WifiProfile Profile { get; }

    internal bool Exists { get; }

    public string Name => Profile.Name;

    public string Security => L.SecurityName(Profile.Security);

    public string Password => Profile.Key
        ?? (Profile.KeyProtected ? L.Password_Unreadable : Profile.IsEnterprise ? L.Password_Enterprise : L.Password_None);

    public string Note { get; }

    public Visibility NoteVisibility => Note.Length > 0 ? Visibility.Visible : Visibility.Collapsed;

    public string Result { get; private set; }

    public string? ResultDetail { get; private set; }

    public bool Selected
    {
        get => _selected;
        set
        {
            if (_selected != value && _canSelect)
            {
                _selected = value;
                Changed(nameof(Selected));
            }
        }
    }

    public bool CanSelect
    {
        get => _canSelect;
        set
        {
            _canSelect = value;
            Changed(nameof(CanSelect));
        }
    }

    /// <summary>
    /// Shows the outcome of writing the profile: null for restored, else the reason.
    /// </summary>
    internal void Done(string? reason)
    {
        Result = reason == null ? L.Result_Restored : L.Result_Failed;
        ResultDetail = reason;
        Changed(nameof(Result));
        Changed(nameof(ResultDetail));
    }

    private void Changed(string property)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
}
