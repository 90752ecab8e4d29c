/*
 * Supplies the program's interface text as read-only static properties, each returning an Italian
 * or an English literal. The language is fixed once from the Windows display language, and each
 * translated property passes its pair through T, which reads that cached flag. Text that is the
 * same in both languages returns a single literal. The properties stay public static so XAML can
 * read them with x:Static, as AboutWindow.xaml does, while SecurityName turns the WifiSecurity
 * enum into display names. Many strings are composite-format templates with numbered placeholders,
 * and several come in One/Many pairs for singular and plural wording.
 */
using System.Globalization;
using KWiFiBackup.Model;

namespace KWiFiBackup
{
    // All user-visible text: Italian and English, picked from the Windows display language.
    public static class L
    {
        /// <summary>
        /// Read once when the class is first used, so later changes to CurrentUICulture do not
        /// switch the language until restart. TwoLetterISOLanguageName ignores the region, so it-IT
        /// and it-CH both give Italian, while any other culture, for example de-DE ("de"), falls
        /// back to English.
        /// </summary>
        private static readonly bool It = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "it";

        /// <summary>
        /// Each translated property goes through here. Both literals already exist, so the choice
        /// is only a test of the cached flag, and English is what every non-Italian language gets.
        /// </summary>
        private static string T(string it, string en)
        {
            return It ? it : en;
        }

        // Window
        public static string Main_Tagline { get { return T("Salva e ripristina le reti Wi-Fi memorizzate in Windows", "Back up and restore the Wi-Fi networks saved in Windows"); } }
        /// <summary>
        /// Read by AboutWindow.xaml through x:Static, which takes the value once when the window
        /// loads; renaming it or making it non-public breaks that markup.
        /// </summary>
        public static string Main_About { get { return T("Informazioni", "About"); } }
        /// <summary>
        /// The three theme labels: the automatic one names Windows as the source, and the other two
        /// name a fixed light or dark theme.
        /// </summary>
        public static string Theme_Automatic { get { return T("Tema: come Windows", "Theme: same as Windows"); } }
        public static string Theme_Light { get { return T("Tema chiaro", "Light theme"); } }
        public static string Theme_Dark { get { return T("Tema scuro", "Dark theme"); } }
        public static string Main_ShowPasswords { get { return T("Mostra password", "Show passwords"); } }
        /// <summary>
        /// The Italian words Tutte and Nessuna agree with the feminine plural "reti" (networks), so
        /// they would need new endings if the noun they refer to changed.
        /// </summary>
        public static string Main_SelectAll { get { return T("Tutte", "All"); } }
        public static string Main_SelectNone { get { return T("Nessuna", "None"); } }
        /// <summary>
        /// The Italian label "Aggiorna" and the English "Refresh" are also quoted inside
        /// Problem_NoAdapter and Problem_ServiceStopped, so renaming this button means editing
        /// those sentences too.
        /// </summary>
        public static string Main_Refresh { get { return T("Aggiorna", "Refresh"); } }
        public static string Main_RefreshHint { get { return T("Rilegge le reti memorizzate in Windows", "Reads the networks saved in Windows again"); } }
        public static string Main_CopyPassword { get { return T("Copia la password", "Copy the password"); } }
        public static string Main_ShowQr { get { return T("Codice QR per collegare un telefono", "QR code to connect a phone"); } }
        public static string Main_Delete { get { return T("Elimina la rete da Windows", "Delete the network from Windows"); } }
        /// <summary>
        /// Singular form with the count in {0}; Leftover_NoticeMany is its plural and also turns
        /// adapter into adapters. Formatting the Many form with 3 gives "There are 3 Wi-Fi networks
        /// saved with Wi-Fi adapters no longer connected…".
        /// </summary>
        public static string Leftover_NoticeOne { get { return T("C'è {0} rete Wi-Fi salvata con una scheda Wi-Fi che non è più collegata a questo PC: puoi rimetterla sulla scheda attuale.", "There is {0} Wi-Fi network saved with a Wi-Fi adapter no longer connected to this PC: you can put it back on the current adapter."); } }
        public static string Leftover_NoticeMany { get { return T("Ci sono {0} reti Wi-Fi salvate con schede Wi-Fi che non sono più collegate a questo PC: puoi rimetterle sulla scheda attuale.", "There are {0} Wi-Fi networks saved with Wi-Fi adapters no longer connected to this PC: you can put them back on the current adapter."); } }
        /// <summary>
        /// Ends in the single ellipsis character (…), not three dots, like Qr_Save, Main_Restore,
        /// Main_Save and Save_Choose.
        /// </summary>
        public static string Leftover_Button { get { return T("Recupera…", "Recover…"); } }
        public static string Leftover_Heading { get { return T("Reti di schede Wi-Fi non più collegate", "Networks of Wi-Fi adapters no longer connected"); } }
        public static string Leftover_Source { get { return T("Windows le conserva ancora, ma le mostra solo con la scheda con cui sono state salvate. Ripristinandole, tornano disponibili con la scheda attuale.", "Windows still keeps them, but shows them only with the adapter they were saved with. Restoring them makes them available with the current adapter."); } }
        public static string Delete_Title { get { return T("Elimina la rete", "Delete the network"); } }
        /// <summary>
        /// {0} is the network name, shown in quotes; the double line break separates the question
        /// from the explanation of what deleting loses.
        /// </summary>
        public static string Delete_Confirm { get { return T("Eliminare la rete \"{0}\" da Windows?\n\nIl PC la dimenticherà, password compresa: per collegarsi di nuovo servirà la password o un backup. Se il PC è collegato a questa rete, verrà scollegato.", "Delete the network \"{0}\" from Windows?\n\nThe PC will forget it, password included: to connect again you will need the password or a backup. If the PC is connected to this network, it will be disconnected."); } }
        public static string Delete_Yes { get { return T("Elimina", "Delete"); } }
        /// <summary>
        /// Takes the network name in {0} and the failure reason in {1} on its own line; Save_Failed
        /// and Restore_ReadFailed have the same two-slot shape with a file name instead.
        /// </summary>
        public static string Delete_Failed { get { return T("La rete \"{0}\" non è stata eliminata:\n{1}", "The network \"{0}\" was not deleted:\n{1}"); } }
        public static string Qr_Title { get { return T("Codice QR della rete", "Network QR code"); } }
        public static string Qr_Hint { get { return T("Inquadralo con la fotocamera di un telefono o di un tablet per collegarlo a questa rete, senza digitare nulla.", "Point the camera of a phone or tablet at it to join this network, without typing anything."); } }
        /// <summary>
        /// Qr_Warning, Qr_Saved and Save_PlainWarning each repeat, in their own context, that the
        /// output exposes the password in readable form.
        /// </summary>
        public static string Qr_Warning { get { return T("Il codice contiene la password: chi lo vede, o lo fotografa, può collegarsi alla rete.", "The code contains the password: anyone who sees it, or takes a picture of it, can join the network."); } }
        public static string Qr_Save { get { return T("Salva immagine…", "Save picture…"); } }
        public static string Qr_Copy { get { return T("Copia immagine", "Copy picture"); } }
        public static string Qr_SaveTitle { get { return T("Salva il codice QR", "Save the QR code"); } }
        public static string Qr_Filter { get { return T("Immagine PNG (*.png)", "PNG picture (*.png)"); } }
        /// <summary>
        /// Qr_DefaultName and Qr_Caption each take the network name as {0}; for a network called
        /// Home, Qr_Caption reads "Wi-Fi network: Home" in English.
        /// </summary>
        public static string Qr_DefaultName { get { return T("QR Wi-Fi - {0}", "Wi-Fi QR - {0}"); } }
        public static string Qr_Caption { get { return T("Rete Wi-Fi: {0}", "Wi-Fi network: {0}"); } }
        public static string Qr_Saved { get { return T("Codice QR salvato in \"{0}\".\n\nL'immagine contiene la password: mandala solo a chi vuoi far collegare alla rete.", "QR code saved to \"{0}\".\n\nThe picture contains the password: send it only to people you want on the network."); } }
        public static string Qr_Copied { get { return T("Immagine copiata: incollala in una mail o in una chat.", "Picture copied: paste it into an email or a chat."); } }
        public static string Qr_CopyFailed { get { return T("Un altro programma sta usando gli Appunti: riprova.", "Another program is using the clipboard: try again."); } }
        public static string Main_Restore { get { return T("Ripristina da un file…", "Restore from a file…"); } }
        public static string Main_Save { get { return T("Salva le reti selezionate…", "Save the selected networks…"); } }
        /// <summary>
        /// {0} is the number of listed networks, so 12 gives "Networks saved on this PC (12)".
        /// </summary>
        public static string Main_ListTitle { get { return T("Reti memorizzate su questo PC ({0})", "Networks saved on this PC ({0})"); } }
        /// <summary>
        /// Main_Empty and Main_EmptyProblem tell an empty list apart from one that could not be
        /// read; the second sends the user to a message shown above the list.
        /// </summary>
        public static string Main_Empty { get { return T("Su questo PC non ci sono reti Wi-Fi memorizzate.", "There are no Wi-Fi networks saved on this PC."); } }
        public static string Main_EmptyProblem { get { return T("Le reti memorizzate non si possono leggere: vedi il messaggio sopra.", "The saved networks cannot be read: see the message above."); } }
        /// <summary>
        /// {0} is the selected count and {1} the total: formatting with 3 and 10 gives "3 of 10
        /// selected", and the Italian "selezionate" again agrees with the feminine plural "reti".
        /// </summary>
        public static string Main_Selected { get { return T("{0} di {1} selezionate", "{0} of {1} selected"); } }
        public static string Col_Network { get { return T("Rete", "Network"); } }
        public static string Col_Security { get { return T("Sicurezza", "Security"); } }
        public static string Col_Password { get { return T("Password", "Password"); } }
        public static string Col_Result { get { return T("Stato", "Status"); } }
        /// <summary>
        /// The two no-adapter texts are too long for one line, so they use a block getter. This one
        /// concerns listing saved networks; the Restore variant concerns writing networks back.
        /// </summary>
        public static string Problem_NoAdapter
        {
            get { return T("Non è stata trovata nessuna scheda Wi-Fi attiva. Windows mostra le reti memorizzate solo per le schede presenti: se la scheda è disattivata, attivala e premi Aggiorna.",
                "No active Wi-Fi adapter was found. Windows lists saved networks only for the adapters present: if the adapter is disabled, enable it and press Refresh."); }
        }
        public static string Problem_NoAdapterRestore
        {
            get { return T("Non è stata trovata nessuna scheda Wi-Fi attiva: Windows accetta le reti solo se c'è una scheda Wi-Fi. Collega o attiva la scheda e riprova.",
                "No active Wi-Fi adapter was found: Windows accepts networks only when there is a Wi-Fi adapter. Connect or enable the adapter and try again."); }
        }
        /// <summary>
        /// Quotes the Windows command for running elevated in each language, so the Italian text
        /// uses the Italian Windows wording and the English text the English one.
        /// </summary>
        public static string Problem_NotAdmin { get { return T("Il programma non è in esecuzione come amministratore: Windows non mostra le password. Chiudilo e avvialo con \"Esegui come amministratore\".", "The program is not running as administrator: Windows does not reveal the passwords. Close it and start it with \"Run as administrator\"."); } }
        public static string Problem_NoWlanSupport { get { return T("Questa installazione di Windows non ha i componenti per il Wi-Fi.", "This Windows installation does not have the Wi-Fi components."); } }
        /// <summary>
        /// Names the Windows service as Windows itself shows it in each language.
        /// </summary>
        public static string Problem_ServiceStopped { get { return T("Il servizio di Windows \"Configurazione automatica WLAN\" non è attivo. Di solito succede quando il PC non ha una scheda Wi-Fi; altrimenti avvia il servizio da Servizi di Windows e premi Aggiorna.", "The Windows service \"WLAN AutoConfig\" is not running. This usually happens when the PC has no Wi-Fi adapter; otherwise start the service from Windows Services and press Refresh."); } }
        /// <summary>
        /// {0} is inserted in parentheses at the end of the sentence.
        /// </summary>
        public static string Problem_Other { get { return T("Windows non ha permesso di leggere le reti Wi-Fi ({0}).", "Windows did not allow reading the Wi-Fi networks ({0})."); } }

        // Fixed app errors
        public static string Error_UnexpectedTitle { get { return T("Errore imprevisto", "Unexpected error"); } }
        /// <summary>
        /// The title and message of App's unhandled-exception dialog, which appends the exception
        /// message after a blank line.
        /// </summary>
        public static string Error_Unexpected { get { return T("Si è verificato un errore imprevisto.", "An unexpected error occurred."); } }
        /// <summary>
        /// {0} holds the network name; the Note_ strings are lowercase phrases rather than full
        /// sentences, unlike most of this class.
        /// </summary>
        public static string Note_Ssid { get { return T("nome della rete: {0}", "network name: {0}"); } }
        public static string Note_Hidden { get { return T("rete nascosta", "hidden network"); } }
        public static string Note_Manual { get { return T("connessione manuale", "connects manually"); } }
        public static string Note_PerUser { get { return T("solo per l'utente attuale", "current user only"); } }
        /// <summary>
        /// Note_Enterprise describes what saving leaves out and Note_EnterpriseRestore what
        /// restoring will ask for; the KeyProtected notes below follow the same save/restore split.
        /// </summary>
        public static string Note_Enterprise { get { return T("rete aziendale: utente e certificati non vengono salvati", "company network: user names and certificates are not saved"); } }
        public static string Note_EnterpriseRestore { get { return T("rete aziendale: utente e certificati andranno reinseriti", "company network: user name and certificates must be entered again"); } }
        public static string Note_GroupPolicy { get { return T("impostata dai criteri di gruppo", "set by group policy"); } }
        public static string Note_KeyProtected { get { return T("password non leggibile", "password not readable"); } }
        public static string Note_KeyProtectedRestore { get { return T("password cifrata da un altro PC: probabilmente non verrà accettata", "password encrypted by another PC: probably will not be accepted"); } }
        /// <summary>
        /// The Disabled_ texts are full sentences giving why a network cannot be saved: one for
        /// group-policy networks, one for unreadable passwords. The second gives the same advice as
        /// Problem_NotAdmin.
        /// </summary>
        public static string Disabled_GroupPolicy { get { return T("Questa rete è gestita dai criteri di gruppo (per esempio dall'azienda): Windows la reimposta da solo e non si può salvare.", "This network is managed by group policy (for example by your company): Windows sets it up by itself and it cannot be saved."); } }
        public static string Disabled_KeyProtected { get { return T("Windows non ha fornito la password in chiaro: il file non servirebbe su un altro PC. Avvia il programma come amministratore.", "Windows did not provide the password in clear text: the file would be of no use on another PC. Start the program as administrator."); } }
        /// <summary>
        /// Lowercase wording for the three cases with no plain password to show: unreadable,
        /// company credentials, or none.
        /// </summary>
        public static string Password_Unreadable { get { return T("non leggibile", "not readable"); } }
        public static string Password_Enterprise { get { return T("credenziali aziendali", "company credentials"); } }
        public static string Password_None { get { return T("nessuna", "none"); } }

        /// <summary>
        /// Protocol names such as WEP and WPA2-Personal are the same in both languages, so only
        /// Open, Enhanced Open and the fallback go through T. The default branch returns Other for
        /// any value without its own case, including an integer cast to WifiSecurity. For example,
        /// Wpa3Personal gives "WPA3-Personal", while an unlisted value gives "Altro" in Italian.
        /// </summary>
        internal static string SecurityName(WifiSecurity security)
        {
            switch (security)
            {
                case WifiSecurity.Open: return T("Aperta", "Open");
                case WifiSecurity.EnhancedOpen: return T("Aperta protetta (OWE)", "Enhanced Open (OWE)");
                case WifiSecurity.Wep: return "WEP";
                case WifiSecurity.WpaPersonal: return "WPA-Personal";
                case WifiSecurity.Wpa2Personal: return "WPA2-Personal";
                case WifiSecurity.Wpa3Personal: return "WPA3-Personal";
                case WifiSecurity.WpaEnterprise: return "WPA-Enterprise";
                case WifiSecurity.Wpa2Enterprise: return "WPA2-Enterprise";
                case WifiSecurity.Wpa3Enterprise: return "WPA3-Enterprise";
                default: return T("Altro", "Other");
            }
        }

        // Saving
        public static string Save_DialogTitle { get { return T("Salva le reti", "Save the networks"); } }
        /// <summary>
        /// The count goes in {0}. In English it opens the sentence, while in Italian it follows
        /// "Verrà"/"Verranno", so the verb changes with the number as well.
        /// </summary>
        public static string Save_HeadingOne { get { return T("Verrà salvata {0} rete in un file.", "{0} network will be saved to a file."); } }
        public static string Save_HeadingMany { get { return T("Verranno salvate {0} reti in un file.", "{0} networks will be saved to a file."); } }
        /// <summary>
        /// Labels for the optional password protection and its two entry fields; Save_Mismatch is
        /// the text for two entries that differ.
        /// </summary>
        public static string Save_Encrypt { get { return T("Proteggi il file con una password (consigliato)", "Protect the file with a password (recommended)"); } }
        public static string Save_Password { get { return T("Password", "Password"); } }
        public static string Save_Confirm { get { return T("Ripeti la password", "Repeat the password"); } }
        public static string Save_Mismatch { get { return T("Le due password non coincidono.", "The two passwords do not match."); } }
        public static string Save_PasswordHint { get { return T("Servirà per ripristinare le reti. Se la dimentichi il file non si può più aprire: non c'è modo di recuperarla.", "You will need it to restore the networks. If you forget it the file cannot be opened any more: there is no way to recover it."); } }
        public static string Save_PlainWarning { get { return T("Il file conterrà le password Wi-Fi in chiaro: chiunque lo apra, anche con il Blocco note, può leggerle.", "The file will hold the Wi-Fi passwords in clear text: anyone who opens it, even with Notepad, can read them."); } }
        public static string Save_Choose { get { return T("Scegli dove salvare…", "Choose where to save…"); } }
        /// <summary>
        /// Two placeholders, {0} and {1}, joined by spaced hyphens. If the result becomes a file
        /// name, whatever is formatted into it must avoid characters Windows forbids in file names,
        /// such as : or /.
        /// </summary>
        public static string Save_DefaultName { get { return T("Reti Wi-Fi - {0} - {1}", "Wi-Fi networks - {0} - {1}"); } }
        public static string Save_Failed { get { return T("Il file \"{0}\" non è stato salvato:\n{1}", "The file \"{0}\" was not saved:\n{1}"); } }
        /// <summary>
        /// Save_DoneOne and Save_DoneMany take the count in {0} and the file in {1};
        /// Save_DoneEncrypted and Save_DonePlain are separate follow-up sentences for protected and
        /// unprotected files.
        /// </summary>
        public static string Save_DoneOne { get { return T("{0} rete salvata in \"{1}\".", "{0} network saved to \"{1}\"."); } }
        public static string Save_DoneMany { get { return T("{0} reti salvate in \"{1}\".", "{0} networks saved to \"{1}\"."); } }
        public static string Save_DoneEncrypted { get { return T("Conserva il file fuori da questo PC (per esempio su una chiavetta) se devi formattare, e ricorda la password.", "Keep the file off this PC (on a USB stick, for example) if you are going to reinstall Windows, and remember the password."); } }
        public static string Save_DonePlain { get { return T("Il file non è protetto: le password sono leggibili da chiunque lo apra. Conservalo in un posto sicuro.", "The file is not protected: the passwords can be read by anyone who opens it. Keep it somewhere safe."); } }
        /// <summary>
        /// File-type descriptions, each naming its extension in parentheses: .kwifi for this
        /// program's backups and .xml for profiles exported by Windows.
        /// </summary>
        public static string Filter_Backup { get { return T("Backup KWiFiBackup (*.kwifi)", "KWiFiBackup backup (*.kwifi)"); } }
        public static string Filter_WindowsXml { get { return T("Profili esportati da Windows (*.xml)", "Profiles exported by Windows (*.xml)"); } }
        public static string Filter_All { get { return T("Tutti i file (*.*)", "All files (*.*)"); } }

        // Restoring
        public static string Password_Title { get { return T("File protetto", "Protected file"); } }
        public static string Password_Heading { get { return T("Inserisci la password del file", "Enter the file's password"); } }
        public static string Password_File { get { return T("Il file \"{0}\" è protetto da una password.", "The file \"{0}\" is protected by a password."); } }
        /// <summary>
        /// Password_Wrong covers a wrong password and a changed or damaged file in one message,
        /// while Password_Damaged and Password_NewerFormat each name a single cause.
        /// </summary>
        public static string Password_Wrong { get { return T("Password errata, oppure il file è stato modificato o è danneggiato.", "Wrong password, or the file was changed or is damaged."); } }
        public static string Password_Damaged { get { return T("Il file è danneggiato.", "The file is damaged."); } }
        public static string Password_NewerFormat { get { return T("Il file è stato creato da una versione più recente di KWiFiBackup: aggiorna il programma.", "The file was made by a newer version of KWiFiBackup: update the program."); } }
        public static string Restore_DialogTitle { get { return T("Ripristina le reti", "Restore the networks"); } }
        public static string Restore_Heading { get { return T("Reti contenute nel file", "Networks in the file"); } }
        /// <summary>
        /// The Restore_ errors take the file name in {0}; NotABackup names the two accepted kinds
        /// of input, matching Filter_Backup and Filter_WindowsXml.
        /// </summary>
        public static string Restore_NotABackup { get { return T("Il file \"{0}\" non è un backup di KWiFiBackup né un profilo Wi-Fi esportato da Windows.", "The file \"{0}\" is neither a KWiFiBackup backup nor a Wi-Fi profile exported by Windows."); } }
        public static string Restore_ReadFailed { get { return T("Il file \"{0}\" non si può leggere:\n{1}", "The file \"{0}\" cannot be read:\n{1}"); } }
        public static string Restore_NewerFormat { get { return T("Il file \"{0}\" è stato creato da una versione più recente di KWiFiBackup: aggiorna il programma.", "The file \"{0}\" was made by a newer version of KWiFiBackup: update the program."); } }
        public static string Restore_NothingReadable { get { return T("Non c'è nessuna rete leggibile da ripristinare.", "There is no readable network to restore."); } }
        /// <summary>
        /// Three source lines with growing detail: the file name in {0}, then also a save date in
        /// {1}, then also the PC name in {2}. Restore_FromWindowsXml covers one exported profile,
        /// and Restore_FromFiles a count of several files.
        /// </summary>
        public static string Restore_FromFile { get { return T("Dal file \"{0}\"", "From the file \"{0}\""); } }
        public static string Restore_FromFileDate { get { return T("Dal file \"{0}\", salvato il {1}", "From the file \"{0}\", saved on {1}"); } }
        public static string Restore_FromFileDatePc { get { return T("Dal file \"{0}\", salvato il {1} sul PC {2}", "From the file \"{0}\", saved on {1} on the PC {2}"); } }
        public static string Restore_FromWindowsXml { get { return T("Dal profilo esportato da Windows \"{0}\"", "From the profile exported by Windows \"{0}\""); } }
        public static string Restore_FromFiles { get { return T("Da {0} file", "From {0} files"); } }
        /// <summary>
        /// One/Many pair for networks dropped as unreadable; formatting the Many form with 2 gives
        /// "2 networks cannot be read and were left out."
        /// </summary>
        public static string Restore_SomeUnreadableOne { get { return T("{0} rete non si può leggere ed è stata esclusa.", "{0} network cannot be read and was left out."); } }
        public static string Restore_SomeUnreadableMany { get { return T("{0} reti non si possono leggere e sono state escluse.", "{0} networks cannot be read and were left out."); } }
        public static string Restore_ExistingHint { get { return T("Le reti già presenti su questo PC non sono selezionate: selezionale se vuoi sostituirle con quelle del file.", "The networks already on this PC are not selected: select them if you want to replace them with the ones in the file."); } }
        /// <summary>
        /// Restore_ButtonOne and Restore_ButtonMany put a count into the label, so 4 gives "Restore
        /// 4 networks".
        /// </summary>
        public static string Restore_ButtonOne { get { return T("Ripristina {0} rete", "Restore {0} network"); } }
        public static string Restore_ButtonMany { get { return T("Ripristina {0} reti", "Restore {0} networks"); } }
        /// <summary>
        /// {0} is how many of the selected networks are already on the PC; Restore_Replace is the
        /// label for going ahead with the replacement.
        /// </summary>
        public static string Restore_ConfirmReplaceOne { get { return T("{0} delle reti selezionate è già presente su questo PC e verrà sostituita con quella del file. Continuare?", "{0} of the selected networks is already on this PC and will be replaced with the one in the file. Continue?"); } }
        public static string Restore_ConfirmReplaceMany { get { return T("{0} delle reti selezionate sono già presenti su questo PC e verranno sostituite con quelle del file. Continuare?", "{0} of the selected networks are already on this PC and will be replaced with the ones in the file. Continue?"); } }
        public static string Restore_Replace { get { return T("Sostituisci", "Replace"); } }
        public static string Restore_DoneOne { get { return T("{0} rete ripristinata: ora è memorizzata in Windows. Se ha la connessione automatica, Windows si collegherà da solo quando sarà nel raggio.", "{0} network restored: it is now saved in Windows. If it connects automatically, Windows will connect by itself when it is in range."); } }
        public static string Restore_DoneMany { get { return T("{0} reti ripristinate: ora sono memorizzate in Windows. Quelle con la connessione automatica si collegheranno da sole quando saranno nel raggio.", "{0} networks restored: they are now saved in Windows. Those that connect automatically will do so by themselves when in range."); } }
        /// <summary>
        /// Two counts: {0} restored and {1} failed, so 5 and 2 give "Networks restored: 5. Failed:
        /// 2 (…)". The hover hint points at the Status column, whose header is Col_Result.
        /// </summary>
        public static string Restore_DonePartial { get { return T("Reti ripristinate: {0}. Non riuscite: {1} (passa il mouse sullo stato per il motivo).", "Networks restored: {0}. Failed: {1} (hover over the status for the reason)."); } }
        /// <summary>
        /// The Result_ texts are lowercase status words; Result_ExistsDetail is the full sentence
        /// that goes with Result_Exists.
        /// </summary>
        public static string Result_New { get { return T("da aggiungere", "to add"); } }
        public static string Result_Exists { get { return T("già presente", "already on this PC"); } }
        public static string Result_ExistsDetail { get { return T("Se la selezioni, verrà sostituita con quella del file.", "If you select it, it will be replaced with the one in the file."); } }
        public static string Result_Restored { get { return T("ripristinata", "restored"); } }
        public static string Result_Failed { get { return T("non riuscita", "failed"); } }

        // Shared with MessageWindow
        public static string Button_Ok { get { return "OK"; } }
        /// <summary>
        /// Button_Ok and Button_No return a single literal because the word is the same in Italian
        /// and English; the other button labels pass through T.
        /// </summary>
        public static string Button_Cancel { get { return T("Annulla", "Cancel"); } }
        public static string Button_Open { get { return T("Apri", "Open"); } }
        public static string Button_Yes { get { return T("Sì", "Yes"); } }
        public static string Button_No { get { return "No"; } }
        public static string Button_Close { get { return T("Chiudi", "Close"); } }

        // About window
        public static string About_Privacy { get { return T("KWiFiBackup non si collega a Internet: le password restano su questo PC e nei file che salvi tu. I file protetti sono cifrati con AES-256.",
            "KWiFiBackup does not connect to the Internet: the passwords stay on this PC and in the files you save. Protected files are encrypted with AES-256."); } }
        /// <summary>
        /// About_Privacy, About_Free and About_Disclaimer are split across two source lines for
        /// length; AboutWindow.xaml reads each of them through x:Static.
        /// </summary>
        public static string About_Free { get { return T("KWiFiBackup è gratuito. Se ti è utile, puoi offrirmi una birra.",
            "KWiFiBackup is free. If you find it useful, you can buy me a beer."); } }
        public static string About_Disclaimer { get { return T("KWiFiBackup è un programma gratuito (freeware), fornito \"così com'è\", senza garanzie di alcun tipo. L'autore non risponde della perdita di reti o password né di altri danni derivanti dal suo uso.",
            "KWiFiBackup is free software (freeware), provided \"as is\", without warranty of any kind. The author is not liable for any loss of networks or passwords or other damage arising from its use."); } }
        /// <summary>
        /// Label of the donation button in AboutWindow, whose click opens a fixed web page.
        /// </summary>
        public static string About_Kofi { get { return T("Offrimi una birra", "Buy me a beer"); } }
    }
}
