/*
 * Shows the saved Wi‑Fi networks as selectable rows and runs refresh, copy, QR, delete, save and
 * restore from them. RefreshAsync loads the networks and leftover profiles on a worker thread,
 * rebuilds _rows, hooks each row's change event to UpdateSelection, and fills the notice and
 * leftover banners. Every action that changes the stored profiles ends with another refresh. Long
 * operations disable the window and show a wait cursor, and the _saving flag blocks closing while
 * a backup is being written. Saving collects the selected rows' profile XML into a backup file,
 * with an optional password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using KWiFiBackup.Model;
using KWiFiBackup.Wlan;
using Microsoft.Win32;

namespace KWiFiBackup;

public partial class MainWindow
{
    /// <summary>
    /// Current list rows, replaced as a whole on each refresh; the change handlers are moved from
    /// the old list to the new one.
    /// </summary>
    private List<NetworkRow> _rows = new List<NetworkRow>();

    /// <summary>
    /// Leftover profiles found by the last refresh, handed to the restore window when the banner's
    /// button is clicked.
    /// </summary>
    private IReadOnlyList<WifiProfile> _leftovers = Array.Empty<WifiProfile>();

    /// <summary>
    /// Names deleted during this session, compared without regard to case, kept out of the leftover
    /// banner on later refreshes.
    /// </summary>
    private readonly HashSet<string> _deleted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// True only while a backup is being written; the Closing handler cancels any close while it is
    /// set.
    /// </summary>
    private bool _saving;

    public MainWindow()
    {
        InitializeComponent();
        Theme.Attach(this);
        // The first refresh runs on Loaded rather than in the constructor, so the constructor
        // doesn't wait on the load.
        Loaded += async delegate
        {
            await RefreshAsync();
        };
        Closing += delegate(object? _, CancelEventArgs e)
        {
            e.Cancel = _saving;
        };
    }

    /// <summary>
    /// Reloads everything: networks and leftovers are read in one background task, then the UI is
    /// rebuilt on the UI thread. A WlanException leaves both lists empty and becomes the notice
    /// text, and the finally block re-enables the window even when loading fails.
    /// </summary>
    private async Task RefreshAsync()
    {
        Cursor = Cursors.Wait;
        IsEnabled = false;
        string problem = null;
        IReadOnlyList<StoredNetwork> networks = Array.Empty<StoredNetwork>();
        IReadOnlyList<WifiProfile> leftovers = Array.Empty<WifiProfile>();
        try
        {
            // Declared outside the lambda so the adapter count, set by WifiStore.Load through its
            // out parameter, can be read after the await.
            int adapters = 0;
            networks = await Task.Run(() =>
            {
                IReadOnlyList<StoredNetwork> loaded = WifiStore.Load(out adapters);
                leftovers = FindLeftovers();
                return loaded;
            });
            // The no-adapter message wins over the administrator check, and both are reached only
            // when loading succeeded.
            if (adapters == 0)
            {
                problem = L.Problem_NoAdapter;
            }
            else if (!IsAdministrator())
            {
                problem = L.Problem_NotAdmin;
            }
        }
        catch (WlanException ex)
        {
            problem = Explain(ex);
        }
        finally
        {
            Cursor = null;
            IsEnabled = true;
        }
        // Unhooks the old rows so they no longer call UpdateSelection after being replaced.
        foreach (NetworkRow row in _rows)
        {
            row.PropertyChanged -= Row_PropertyChanged;
        }
        // New rows start with the current Show passwords state and are sorted by name without
        // regard to case, using the current culture.
        _rows = networks.Select(network => new NetworkRow(network)
            {
                ShowPassword = ShowPasswords.IsChecked == true
            })
            .OrderBy(row => row.Name, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
        foreach (NetworkRow row in _rows)
        {
            row.PropertyChanged += Row_PropertyChanged;
        }
        NetworkList.ItemsSource = _rows;
        ListTitle.Text = string.Format(L.Main_ListTitle, _rows.Count);
        // The empty-list message differs depending on whether a problem was found during loading.
        EmptyText.Text = ((problem != null) ? L.Main_EmptyProblem : L.Main_Empty);
        EmptyText.Visibility = ((_rows.Count == 0) ? Visibility.Visible : Visibility.Collapsed);
        NoticeText.Text = problem ?? "";
        NoticeBox.Visibility = ((problem != null) ? Visibility.Visible : Visibility.Collapsed);
        // Profiles deleted in this session are dropped, so a deleted network is not offered back
        // as a leftover.
        leftovers = (from p in leftovers
            where !_deleted.Contains(p.Name)
            select p).ToList();
        _leftovers = leftovers;
        // The wording follows the count: 1 uses the one-profile text, and 3 uses the many-profiles
        // text with 3 filled in.
        LeftoverText.Text = string.Format((leftovers.Count == 1) ? L.Leftover_NoticeOne : L.Leftover_NoticeMany, leftovers.Count);
        LeftoverBox.Visibility = ((leftovers.Count > 0) ? Visibility.Visible : Visibility.Collapsed);
        UpdateSelection();
    }

    /// <summary>
    /// Leftover lookup is best-effort: WLAN, I/O and access errors give an empty list, so a failure
    /// here never hides the main network list.
    /// </summary>
    private static IReadOnlyList<WifiProfile> FindLeftovers()
    {
        try
        {
            return WifiStore.Leftovers();
        }
        catch (Exception ex) when (ex is WlanException || ex is IOException || ex is UnauthorizedAccessException)
        {
            return Array.Empty<WifiProfile>();
        }
    }

    /// <summary>
    /// Opens the restore window on the leftover profiles, marked as coming from this PC, then
    /// refreshes because restored profiles change the stored list.
    /// </summary>
    private async void Leftovers_Click(object sender, RoutedEventArgs e)
    {
        if (_leftovers.Count == 0)
        {
            return;
        }
        new RestoreWindow(new RestoreSource(L.Leftover_Source, _leftovers, 0)
        {
            Heading = L.Leftover_Heading,
            FromThisPc = true
        })
        {
            Owner = this
        }.ShowDialog();
        await RefreshAsync();
    }

    /// <summary>
    /// Turns a WLAN failure into text for the user; access denied reuses the not-administrator
    /// message, and other failures include the exception message.
    /// </summary>
    internal static string Explain(WlanException e)
    {
        return e.Failure switch
        {
            WlanFailure.NoWlanSupport => L.Problem_NoWlanSupport, 
            WlanFailure.ServiceStopped => L.Problem_ServiceStopped, 
            WlanFailure.AccessDenied => L.Problem_NotAdmin, 
            _ => string.Format(L.Problem_Other, e.Message), 
        };
    }

    /// <summary>
    /// Checks whether the current Windows identity is in the built-in Administrators role; here it
    /// only decides whether a warning notice is shown.
    /// </summary>
    private static bool IsAdministrator()
    {
        using WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
        return new WindowsPrincipal(windowsIdentity).IsInRole(WindowsBuiltInRole.Administrator);
    }

    /// <summary>
    /// Only selection changes affect the counter and the Save button, so other property
    /// notifications are ignored.
    /// </summary>
    private void Row_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Selected")
        {
            UpdateSelection();
        }
    }

    /// <summary>
    /// Recounts the selected rows. With 3 of 7 selected, the text shows 3 and 7 and Save is
    /// enabled; with no rows the text is cleared, and with none selected Save is disabled.
    /// </summary>
    private void UpdateSelection()
    {
        int count = _rows.Count(r => r.Selected);
        SelectionText.Text = ((_rows.Count == 0) ? "" : string.Format(L.Main_Selected, count, _rows.Count));
        SaveButton.IsEnabled = count > 0;
    }

    private void ShowPasswords_Changed(object sender, RoutedEventArgs e)
    {
        bool value = ShowPasswords.IsChecked == true;
        foreach (NetworkRow row in _rows)
        {
            row.ShowPassword = value;
        }
    }

    /// <summary>
    /// Rows that cannot be selected ignore the setter, so Select all only ticks the selectable
    /// rows.
    /// </summary>
    private void SelectAll_Click(object sender, RoutedEventArgs e)
    {
        foreach (NetworkRow row in _rows)
        {
            row.Selected = true;
        }
    }

    private void SelectNone_Click(object sender, RoutedEventArgs e)
    {
        foreach (NetworkRow row in _rows)
        {
            row.Selected = false;
        }
    }

    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        await RefreshAsync();
    }

    /// <summary>
    /// A row without a readable key gives null here, and nothing is copied.
    /// </summary>
    private void CopyPassword_Click(object sender, RoutedEventArgs e)
    {
        string key = ((sender as FrameworkElement)?.DataContext as NetworkRow)?.Network?.Profile?.Key;
        if (key != null)
        {
            SecretClipboard.Set(SecretClipboard.Text(key));
        }
    }

    private void ShowQr_Click(object sender, RoutedEventArgs e)
    {
        NetworkRow row = (sender as FrameworkElement)?.DataContext as NetworkRow;
        string payload = row?.QrPayload;
        if (payload == null)
        {
            return;
        }
        new QrWindow(row.Network.Profile, payload)
        {
            Owner = this
        }.ShowDialog();
    }

    /// <summary>
    /// After confirmation the profile is deleted on a worker thread. A null result counts as
    /// success; any other string is the reason shown in the error dialog. The list is refreshed
    /// either way.
    /// </summary>
    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        NetworkRow row = (sender as FrameworkElement)?.DataContext as NetworkRow;
        if (row != null && MessageWindow.Show(this, L.Delete_Title, string.Format(L.Delete_Confirm, row.Name), MessageKind.Question, L.Delete_Yes, L.Button_Cancel))
        {
            Cursor = Cursors.Wait;
            IsEnabled = false;
            string text;
            try
            {
                // The name is copied to a local before Task.Run so the background work doesn't
                // read the row.
                string name = row.Name;
                text = await Task.Run(() => WifiStore.Delete(name));
            }
            catch (WlanException ex)
            {
                text = Explain(ex);
            }
            finally
            {
                Cursor = null;
                IsEnabled = true;
            }
            if (text == null)
            {
                _deleted.Add(row.Name);
            }
            else
            {
                MessageWindow.Show(this, L.Delete_Title, string.Format(L.Delete_Failed, row.Name, text), MessageKind.Error);
            }
            await RefreshAsync();
        }
    }

    /// <summary>
    /// The Auto button is checked in XAML, so this handler fires during InitializeComponent; the
    /// IsLoaded guard stops that startup event from changing the theme.
    /// </summary>
    private void Theme_Checked(object sender, RoutedEventArgs e)
    {
        if (IsLoaded)
        {
            ThemeMode mode = ((sender == ThemeLight) ? KWiFiBackup.ThemeMode.Light : ((sender == ThemeDark) ? KWiFiBackup.ThemeMode.Dark : KWiFiBackup.ThemeMode.Auto));
            Theme.SetMode(mode);
        }
    }

    private void About_Click(object sender, RoutedEventArgs e)
    {
        new AboutWindow
        {
            Owner = this
        }.ShowDialog();
    }

    /// <summary>
    /// Selected rows, in the networks' stored order rather than display order, go through
    /// SaveDialog for the password choice, then a file picker, then a background write. Cancelling
    /// either dialog ends without writing.
    /// </summary>
    private async void Save_Click(object sender, RoutedEventArgs e)
    {
        List<NetworkRow> selected = (from r in _rows
            where r.Selected
            orderby r.Network.Order
            select r).ToList();
        if (selected.Count != 0)
        {
            SaveDialog dialog = new SaveDialog(selected.Count)
            {
                Owner = this
            };
            if (dialog.ShowDialog() == true)
            {
                SaveFileDialog file = new SaveFileDialog
                {
                    Title = L.Save_DialogTitle,
                    Filter = L.Filter_Backup + "|*.kwifi",
                    DefaultExt = ".kwifi",
                    AddExtension = true,
                    FileName = FileNames.Default(Environment.MachineName, DateTime.Now),
                    OverwritePrompt = true
                };
                if (file.ShowDialog(this) == true)
                {
                    // The content is built on the UI thread from the selected rows before the
                    // window is disabled.
                    BackupContent content = new BackupContent(Environment.MachineName, DateTime.UtcNow, selected.Select(r => r.Network.Profile.Xml).ToList());
                    // A null password means the backup is written unencrypted, which later shows
                    // the warning message instead of the success one.
                    string password = dialog.Password;
                    Cursor = Cursors.Wait;
                    IsEnabled = false;
                    _saving = true;
                    try
                    {
                        string path = file.FileName;
                        await Task.Run(delegate
                        {
                            SafeFile.Write(path, BackupFile.Write(content, password));
                        });
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        MessageWindow.Show(this, L.Save_DialogTitle, string.Format(L.Save_Failed, file.FileName, ex.Message), MessageKind.Error);
                        // Returning from the catch still runs finally, so the window is re-enabled
                        // and closing is allowed again after a failed write.
                        return;
                    }
                    finally
                    {
                        _saving = false;
                        Cursor = null;
                        IsEnabled = true;
                    }
                    string text = string.Format((selected.Count == 1) ? L.Save_DoneOne : L.Save_DoneMany, selected.Count, file.FileName);
                    text = text + "\n\n" + ((password == null) ? L.Save_DonePlain : L.Save_DoneEncrypted);
                    MessageWindow.Show(this, L.Save_DialogTitle, text, (password == null) ? MessageKind.Warning : MessageKind.Success);
                }
            }
        }
    }

    /// <summary>
    /// Several files can be picked at once; RestoreLoader turns them into one restore source, and a
    /// null result ends here without opening the restore window or refreshing.
    /// </summary>
    private async void Restore_Click(object sender, RoutedEventArgs e)
    {
        OpenFileDialog open = new OpenFileDialog
        {
            Title = L.Restore_DialogTitle,
            Filter = L.Filter_Backup + "|*.kwifi|" + L.Filter_WindowsXml + "|*.xml|" + L.Filter_All + "|*.*",
            Multiselect = true
        };
        if (open.ShowDialog(this) == true)
        {
            RestoreSource source = RestoreLoader.Load(this, open.FileNames);
            if (source != null)
            {
                new RestoreWindow(source)
                {
                    Owner = this
                }.ShowDialog();
                await RefreshAsync();
            }
        }
    }
}
