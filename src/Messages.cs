/*
 * Holds the user-facing launcher and GUI strings in a two-dimensional table indexed by message key
 * and language, and returns the text for the language chosen at construction. The constructor
 * fills the table one cell per key and language, so each later lookup is a plain array read with
 * no parsing or file access. Get reads a key in the instance's own language and falls back to
 * column 0 when that language's numeric value is negative, while GetLocalized reads whatever
 * language the caller names. Many entries are fragments that the caller joins with a value, so
 * their leading or trailing spaces and colons matter.
 */
using System;
using System.Linq;

namespace Crysis_Wars_Launcher
{
    /// <summary>
    /// Each instance owns its own table and its own language, so two instances built with different
    /// languages can be used side by side. The constructor fills the table in full, and Get and
    /// GetLocalized only read it. After construction, no call order needs to be kept.
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// The language column that Get uses. It is assigned only in the constructor, so switching
        /// language means building a new instance or calling GetLocalized with an explicit
        /// language. Get tolerates a negative value by reading column 0, but a value at or beyond
        /// the column count makes Get throw IndexOutOfRangeException.
        /// </summary>
        private Language lang;
        /// <summary>
        /// Rows are message keys and columns are languages, and each dimension is sized by how many
        /// names its enum declares. A cell is found by casting both enum values to int, so the
        /// layout only lines up while each enum's members run 0, 1, 2 and so on without gaps. For
        /// example, a Language enum with nine names numbered 0 to 8 gives columns 0 to 8, but
        /// giving one member the value 9 would push its index past the last column. Cells the
        /// constructor never assigns stay null, the default for a string array element.
        /// </summary>
        private string[,] messages = new string[Enum.GetNames(typeof(Message)).Length, Enum.GetNames(typeof(Language)).Length];

        /// <summary>
        /// Every assignment below writes one cell addressed by key and language, and none of them
        /// reads lang. The whole table is therefore built the same way whatever language is passed
        /// in, and GetLocalized can read any column. Assigning the same cell twice keeps only the
        /// later string, and a key or language that gets no line keeps null in its cell.
        /// </summary>
        public Messages(Language lang)
        {
            // Stored for Get without any check, so an out-of-range value is accepted here and only
            // shows up when Get is called.
            this.lang = lang;

            //Launcher

            messages[(int)Message.FailedToReadSettings, (int)Language.English] = "Failed to read launcher settings";
            // Each key follows the same pattern of one line per language. The order of the lines
            // has no effect, because each line names its own cell. A key added to Message needs a
            // line for every language here, since any language left out returns null from both
            // lookup methods for that key. This text is a complete sentence with no padding, so it
            // can be shown as it stands.
            messages[(int)Message.FailedToReadSettings, (int)Language.Spanish] = "Error al leer la configuración del iniciador";
            messages[(int)Message.FailedToReadSettings, (int)Language.Russian] = "Не удалось прочитать настройки запуска";
            messages[(int)Message.FailedToReadSettings, (int)Language.German] = "Fehler beim Lesen der Launcher - Einstellungen";
            messages[(int)Message.FailedToReadSettings, (int)Language.Polish] = "Nie udało się odczytać ustawień programu uruchamiającego";
            messages[(int)Message.FailedToReadSettings, (int)Language.Czech] = "Nastavení spouštěče se nepodařilo přečíst";
            messages[(int)Message.FailedToReadSettings, (int)Language.French] = "Impossible de lire les paramètres du lanceur";
            messages[(int)Message.FailedToReadSettings, (int)Language.Hungarian] = "Nem sikerült beolvasni az indítóbeállításokat";
            messages[(int)Message.FailedToReadSettings, (int)Language.Italian] = "Impossibile leggere le impostazioni di avvio";

            // Ends in three dots with no trailing space, so it reads as an in-progress status on
            // its own. UpdateCheckComplete below is its finished counterpart and lives in its own
            // row, so changing one leaves the other untouched.
            messages[(int)Message.UpdateCheckStart, (int)Language.English] = "Checking for updates...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Spanish] = "Comprobando actualizaciones...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Russian] = "Проверка обновлений...";
            messages[(int)Message.UpdateCheckStart, (int)Language.German] = "Suche nach Updates...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Polish] = "Sprawdzanie aktualizacji...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Czech] = "Kontrola aktualizací...";
            messages[(int)Message.UpdateCheckStart, (int)Language.French] = "Vérification des mises à jour...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Hungarian] = "Frissítések keresése...";
            messages[(int)Message.UpdateCheckStart, (int)Language.Italian] = "Verifica aggiornamenti...";

            // A full sentence with no closing punctuation or padding. The German text keeps its
            // spaced hyphen exactly as written, because the array stores each literal unchanged
            // and neither lookup method formats it.
            messages[(int)Message.UpdateCheckComplete, (int)Language.English] = "Update check complete";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Spanish] = "Verificación de actualización completada";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Russian] = "Проверка обновлений завершена";
            messages[(int)Message.UpdateCheckComplete, (int)Language.German] = "Update - Check abgeschlossen";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Polish] = "Sprawdzanie aktualizacji zakończone";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Czech] = "Kontrola aktualizací dokončena";
            messages[(int)Message.UpdateCheckComplete, (int)Language.French] = "Vérification de la mise à jour terminée";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Hungarian] = "Frissítés ellenőrzése befejeződött";
            messages[(int)Message.UpdateCheckComplete, (int)Language.Italian] = "Verifica aggiornamento completata";

            // A single word with no space or colon around it, so it can stand alone or follow a
            // prefix such as LatestVersionIs without doubling any spacing. Any spacing around it
            // has to come from the caller.
            messages[(int)Message.Unknown, (int)Language.English] = "Unknown";
            messages[(int)Message.Unknown, (int)Language.Spanish] = "Desconocido";
            messages[(int)Message.Unknown, (int)Language.Russian] = "Неизвестный";
            messages[(int)Message.Unknown, (int)Language.German] = "Unbekannt";
            messages[(int)Message.Unknown, (int)Language.Polish] = "Nieznany";
            messages[(int)Message.Unknown, (int)Language.Czech] = "Neznámý";
            messages[(int)Message.Unknown, (int)Language.French] = "Inconnue";
            messages[(int)Message.Unknown, (int)Language.Hungarian] = "Ismeretlen";
            messages[(int)Message.Unknown, (int)Language.Italian] = "Sconosciuto";

            // Ends in a colon and a space, so it acts as a prefix and whatever the caller appends
            // lands right after the space. For example, appending "file not found" to the English
            // entry gives "Unable to launch game: file not found". Removing the trailing space
            // from any translation would run the two parts together.
            messages[(int)Message.UnableToLaunchGameError, (int)Language.English] = "Unable to launch game: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Spanish] = "No se puede iniciar el juego: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Russian] = "Невозможно запустить игру: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.German] = "Spiel kann nicht gestartet werden: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Polish] = "Nie można uruchomić gry: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Czech] = "Nelze spustit hru: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.French] = "Impossible de lancer le jeu: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Hungarian] = "Nem lehet elindítani a játékot: ";
            messages[(int)Message.UnableToLaunchGameError, (int)Language.Italian] = "Impossibile avviare il gioco: ";


            // Another prefix ending in a colon and a space; a version appended after it, such as
            // 1.2, gives "New version found: 1.2" in English. NewLauncherVersion and
            // LatestVersionIs use the same prefix shape in their own rows.
            messages[(int)Message.NewUpdateFound, (int)Language.English] = "New version found: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Spanish] = "Nueva versión encontrada: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Russian] = "Найдена новая версия: ";
            messages[(int)Message.NewUpdateFound, (int)Language.German] = "Neue Version gefunden: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Polish] = "Znaleziono nową wersję: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Czech] = "Nalezena nová verze: ";
            messages[(int)Message.NewUpdateFound, (int)Language.French] = "Nouvelle version trouvée: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Hungarian] = "Új verzió található: ";
            messages[(int)Message.NewUpdateFound, (int)Language.Italian] = "Nuova versione trovata: ";

            // A self-contained error sentence that differs from ConfigNotFoundError_Repair only in
            // its last clause. Each has its own row, so either can be reworded in any language
            // without affecting the other.
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.English] = "Error: Config not found, unable to update";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Spanish] = "Error: configuración no encontrada, no se puede actualizar";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Russian] = "Ошибка: конфигурация не найдена, невозможно обновить";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.German] = "Fehler: Config nicht gefunden, Update nicht möglich";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Polish] = "Błąd: konfiguracja nie została znaleziona, nie można zaktualizować";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Czech] = "Chyba: Konfigurace nenalezena, nelze aktualizovat";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.French] = "Erreur\u00A0: configuration introuvable, mise à jour impossible";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Hungarian] = "Hiba: A konfiguráció nem található, nem lehet frissíteni";
            messages[(int)Message.ConfigNotFoundError_InstallUpdate, (int)Language.Italian] = "Errore: configurazione non trovata, impossibile aggiornare";

            // Same wording as the previous key except for the repair clause at the end. Like that
            // key, it ends without a colon or trailing space, unlike the prefix entries.
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.English] = "Error: Config not found, unable to repair";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Spanish] = "Error: Configuración no encontrada, no se puede reparar";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Russian] = "Ошибка: конфигурация не найдена, восстановление невозможно";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.German] = "Fehler: Konfiguration nicht gefunden, Reparatur nicht möglich";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Polish] = "Błąd: konfiguracja nie została znaleziona, nie można naprawić";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Czech] = "Chyba: Konfigurace nenalezena, nelze opravit";
            // Uses the same non-breaking space before the colon as the French line of the previous
            // key, so both French errors keep "Erreur" and its colon together when wrapped.
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.French] = "Erreur\u00A0: Config introuvable, impossible de réparer";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Hungarian] = "Hiba: A konfiguráció nem található, nem javítható";
            messages[(int)Message.ConfigNotFoundError_Repair, (int)Language.Italian] = "Errore: configurazione non trovata, impossibile riparare";

            // A complete sentence with no trailing space; unlike NewUpdateFound, it leaves no slot
            // for a version number.
            messages[(int)Message.NoPatchNeeded, (int)Language.English] = "Currently installed version is up to date";
            messages[(int)Message.NoPatchNeeded, (int)Language.Spanish] = "La versión actualmente instalada está actualizada";
            messages[(int)Message.NoPatchNeeded, (int)Language.Russian] = "Текущая установленная версия актуальна";
            messages[(int)Message.NoPatchNeeded, (int)Language.German] = "Aktuell installierte Version ist aktuell";
            messages[(int)Message.NoPatchNeeded, (int)Language.Polish] = "Aktualnie zainstalowana wersja jest aktualna";
            messages[(int)Message.NoPatchNeeded, (int)Language.Czech] = "Aktuálně nainstalovaná verze je aktuální";
            messages[(int)Message.NoPatchNeeded, (int)Language.French] = "La version actuellement installée est à jour";
            messages[(int)Message.NoPatchNeeded, (int)Language.Hungarian] = "A jelenleg telepített verzió naprakész";
            messages[(int)Message.NoPatchNeeded, (int)Language.Italian] = "La versione attualmente installata è aggiornata";

            // UpdateStart, UpdateComplete and UpdateFail are three separate rows for the start,
            // success and failure of an update. A caller picks one by key, and every language
            // column must be filled in all three, or that language shows null at that step.
            messages[(int)Message.UpdateStart, (int)Language.English] = "Updating...";
            messages[(int)Message.UpdateStart, (int)Language.Spanish] = "Actualización...";
            messages[(int)Message.UpdateStart, (int)Language.Russian] = "Обновление...";
            messages[(int)Message.UpdateStart, (int)Language.German] = "Aktualisierung...";
            messages[(int)Message.UpdateStart, (int)Language.Polish] = "Aktualizuję...";
            messages[(int)Message.UpdateStart, (int)Language.Czech] = "Aktualizace...";
            messages[(int)Message.UpdateStart, (int)Language.French] = "Mise à jour...";
            messages[(int)Message.UpdateStart, (int)Language.Hungarian] = "Frissítés...";
            messages[(int)Message.UpdateStart, (int)Language.Italian] = "In aggiornamento...";

            // Success text with no trailing punctuation or space, so it is shown as a whole rather
            // than joined to a value.
            messages[(int)Message.UpdateComplete, (int)Language.English] = "Update complete";
            messages[(int)Message.UpdateComplete, (int)Language.Spanish] = "Actualizacion completa";
            messages[(int)Message.UpdateComplete, (int)Language.Russian] = "Обновление завершено";
            messages[(int)Message.UpdateComplete, (int)Language.German] = "Aktualisierung abgeschlossen";
            messages[(int)Message.UpdateComplete, (int)Language.Polish] = "Aktualizacja zakończona";
            messages[(int)Message.UpdateComplete, (int)Language.Czech] = "Aktualizace dokončena";
            messages[(int)Message.UpdateComplete, (int)Language.French] = "Mise à jour terminée";
            messages[(int)Message.UpdateComplete, (int)Language.Hungarian] = "Frissítés kész";
            messages[(int)Message.UpdateComplete, (int)Language.Italian] = "Aggiornamento completato";

            // Failure text with no colon, so unlike FailedToDownloadFile it is not shaped to take
            // an appended reason.
            messages[(int)Message.UpdateFail, (int)Language.English] = "Update failed";
            messages[(int)Message.UpdateFail, (int)Language.Spanish] = "Actualización fallida";
            messages[(int)Message.UpdateFail, (int)Language.Russian] = "Не удалось обновить";
            messages[(int)Message.UpdateFail, (int)Language.German] = "Aktualisierung fehlgeschlagen";
            messages[(int)Message.UpdateFail, (int)Language.Polish] = "Aktualizacja nieudana";
            messages[(int)Message.UpdateFail, (int)Language.Czech] = "Aktualizace selhala";
            messages[(int)Message.UpdateFail, (int)Language.French] = "Mise à jour a échoué";
            messages[(int)Message.UpdateFail, (int)Language.Hungarian] = "Frissítés sikertelen";
            messages[(int)Message.UpdateFail, (int)Language.Italian] = "Aggiornamento non riuscito";



            // RepairStart, RepairComplete and RepairFail mirror the three update rows under their
            // own keys, so repair wording can change without touching update wording. All three
            // end without a trailing space.
            messages[(int)Message.RepairStart, (int)Language.English] = "Repairing...";
            messages[(int)Message.RepairStart, (int)Language.Spanish] = "Reparacion...";
            messages[(int)Message.RepairStart, (int)Language.Russian] = "Ремонт...";
            messages[(int)Message.RepairStart, (int)Language.German] = "Reparieren...";
            messages[(int)Message.RepairStart, (int)Language.Polish] = "Naprawianie...";
            messages[(int)Message.RepairStart, (int)Language.Czech] = "Oprava...";
            messages[(int)Message.RepairStart, (int)Language.French] = "Réparation...";
            messages[(int)Message.RepairStart, (int)Language.Hungarian] = "Javítás...";
            messages[(int)Message.RepairStart, (int)Language.Italian] = "Riparazione...";

            // The success row of the repair trio; it is a whole phrase in each language, with
            // nothing expected after it.
            messages[(int)Message.RepairComplete, (int)Language.English] = "Repair complete";
            messages[(int)Message.RepairComplete, (int)Language.Spanish] = "Reparación completa";
            messages[(int)Message.RepairComplete, (int)Language.Russian] = "Ремонт завершен";
            messages[(int)Message.RepairComplete, (int)Language.German] = "Reparatur abgeschlossen";
            messages[(int)Message.RepairComplete, (int)Language.Polish] = "Naprawa zakończona";
            messages[(int)Message.RepairComplete, (int)Language.Czech] = "Oprava dokončena";
            messages[(int)Message.RepairComplete, (int)Language.French] = "Réparation terminée";
            messages[(int)Message.RepairComplete, (int)Language.Hungarian] = "Javítás kész";
            messages[(int)Message.RepairComplete, (int)Language.Italian] = "Riparazione completata";

            // The failure row of the repair trio; like UpdateFail, it carries no colon, so no
            // reason is built into the stored text.
            messages[(int)Message.RepairFail, (int)Language.English] = "Repair failed";
            messages[(int)Message.RepairFail, (int)Language.Spanish] = "Reparación fallida";
            messages[(int)Message.RepairFail, (int)Language.Russian] = "Ремонт не удалось";
            messages[(int)Message.RepairFail, (int)Language.German] = "Reparatur fehlgeschlagen";
            messages[(int)Message.RepairFail, (int)Language.Polish] = "Naprawa nie powiodła się";
            messages[(int)Message.RepairFail, (int)Language.Czech] = "Oprava se nezdařila";
            messages[(int)Message.RepairFail, (int)Language.French] = "La réparation a échoué";
            messages[(int)Message.RepairFail, (int)Language.Hungarian] = "A javítás nem sikerült";
            messages[(int)Message.RepairFail, (int)Language.Italian] = "Riparazione fallita";


            // Ends in three dots like the other in-progress texts. The two rows after it are the
            // matching failure prefixes.
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.English] = "Downloading launcher update...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Spanish] = "Descargando la actualización del lanzador...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Russian] = "Скачивание обновления лаунчера...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.German] = "Launcher - Update wird heruntergeladen...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Polish] = "Pobieranie aktualizacji programu uruchamiającego...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Czech] = "Stahování aktualizace spouštěče...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.French] = "Téléchargement de la mise à jour du lanceur...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Hungarian] = "Indító frissítés letöltése...";
            messages[(int)Message.DownloadingLauncherUpdate, (int)Language.Italian] = "Download dell'aggiornamento del programma di avvio...";

            // A prefix ending in a colon and a space, for a detail the caller appends. Its text
            // names the updater, while the next row names the update itself. In Polish and Italian
            // the two rows hold the same words, but each is still a separate cell that can be
            // changed alone.
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.English] = "Error downloading launcher updater: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Spanish] = "Error al descargar el actualizador del iniciador: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Russian] = "Ошибка при загрузке программы обновления лаунчера: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.German] = "Fehler beim Herunterladen des Launcher - Updaters: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Polish] = "Błąd podczas pobierania aktualizacji programu uruchamiającego: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Czech] = "Chyba při stahování aktualizace launcheru: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.French] = "Erreur lors du téléchargement du programme de mise à jour du lanceur: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Hungarian] = "Hiba az indító frissítő letöltése során: ";
            messages[(int)Message.ErrorDownloadingUpdaterExe, (int)Language.Italian] = "Errore durante il download dell'aggiornamento del programma di avvio: ";

            // A prefix of the same shape as the row above. Appending an error detail such as
            // "timeout" to the English entry gives "Error downloading launcher update: timeout".
            messages[(int)Message.FailedToDownload, (int)Language.English] = "Error downloading launcher update: ";
            messages[(int)Message.FailedToDownload, (int)Language.Spanish] = "Error al descargar la actualización del iniciador: ";
            messages[(int)Message.FailedToDownload, (int)Language.Russian] = "Ошибка при загрузке обновления лаунчера: ";
            messages[(int)Message.FailedToDownload, (int)Language.German] = "Fehler beim Herunterladen des Launcher - Updates: ";
            messages[(int)Message.FailedToDownload, (int)Language.Polish] = "Błąd podczas pobierania aktualizacji programu uruchamiającego: ";
            messages[(int)Message.FailedToDownload, (int)Language.Czech] = "Chyba při stahování aktualizace spouštěče: ";
            messages[(int)Message.FailedToDownload, (int)Language.French] = "Erreur lors du téléchargement de la mise à jour du lanceur: ";
            messages[(int)Message.FailedToDownload, (int)Language.Hungarian] = "Hiba az indító frissítés letöltése során: ";
            messages[(int)Message.FailedToDownload, (int)Language.Italian] = "Errore durante il download dell'aggiornamento del programma di avvio: ";

            // The English text starts in lower case and ends in a space, so it reads as a
            // continuation rather than the start of a sentence. A size appended after it is kept
            // apart by that space; for example, appending "0" gives "file size is 0".
            messages[(int)Message.FileSizeIs, (int)Language.English] = "file size is ";
            messages[(int)Message.FileSizeIs, (int)Language.Spanish] = "el tamaño del archivo es ";
            messages[(int)Message.FileSizeIs, (int)Language.Russian] = "размер файла ";
            messages[(int)Message.FileSizeIs, (int)Language.German] = "Dateigröße ist ";
            messages[(int)Message.FileSizeIs, (int)Language.Polish] = "rozmiar pliku to ";
            messages[(int)Message.FileSizeIs, (int)Language.Czech] = "velikost souboru je ";
            messages[(int)Message.FileSizeIs, (int)Language.French] = "la taille du fichier est ";
            messages[(int)Message.FileSizeIs, (int)Language.Hungarian] = "a fájl mérete ";
            messages[(int)Message.FileSizeIs, (int)Language.Italian] = "la dimensione del file è ";

            // In-progress text with three dots that names the launcher itself, which sets it apart
            // from UpdateStart, whose text names no target.
            messages[(int)Message.UpdaterStart, (int)Language.English] = "Updating launcher...";
            messages[(int)Message.UpdaterStart, (int)Language.Spanish] = "Actualizando lanzador...";
            messages[(int)Message.UpdaterStart, (int)Language.Russian] = "Обновление программы запуска...";
            messages[(int)Message.UpdaterStart, (int)Language.German] = "Launcher wird aktualisiert...";
            messages[(int)Message.UpdaterStart, (int)Language.Polish] = "Aktualizuję program uruchamiający...";
            messages[(int)Message.UpdaterStart, (int)Language.Czech] = "Aktualizace spouštěče...";
            messages[(int)Message.UpdaterStart, (int)Language.French] = "Mise à jour du lanceur...";
            messages[(int)Message.UpdaterStart, (int)Language.Hungarian] = "Indító frissítése...";
            messages[(int)Message.UpdaterStart, (int)Language.Italian] = "Aggiornamento del programma di avvio...";

            // A prefix for a file name or reason appended after the colon and space. The next
            // row's text, in every language, is about downloading the config rather than
            // validating a file, so read the key and the wording together when choosing a row.
            messages[(int)Message.FileValidationError, (int)Language.English] = "Error validating file: ";
            messages[(int)Message.FileValidationError, (int)Language.Spanish] = "Error al validar el archivo: ";
            messages[(int)Message.FileValidationError, (int)Language.Russian] = "Ошибка проверки файла: ";
            messages[(int)Message.FileValidationError, (int)Language.German] = "Fehler beim Validieren der Datei: ";
            messages[(int)Message.FileValidationError, (int)Language.Polish] = "Błąd sprawdzania poprawności pliku: ";
            messages[(int)Message.FileValidationError, (int)Language.Czech] = "Chyba při ověřování souboru: ";
            messages[(int)Message.FileValidationError, (int)Language.French] = "Erreur lors de la validation du fichier: ";
            messages[(int)Message.FileValidationError, (int)Language.Hungarian] = "Hiba a fájl érvényesítésekor: ";
            messages[(int)Message.FileValidationError, (int)Language.Italian] = "Errore durante la convalida del file: ";

            // A prefix whose text, in each language here, speaks of downloading the config. An
            // error detail appended after the colon and space completes it.
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.English] = "Error downloading config: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Spanish] = "Error al descargar la configuración: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Russian] = "Ошибка загрузки конфигурации: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.German] = "Fehler beim Herunterladen der Konfiguration: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Polish] = "Błąd podczas pobierania konfiguracji: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Czech] = "Chyba při stahování konfigurace: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.French] = "Erreur lors du téléchargement de la configuration: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Hungarian] = "Hiba a konfiguráció letöltése közben: ";
            messages[(int)Message.FailedToDownload_ValidationError, (int)Language.Italian] = "Errore durante il download della configurazione: ";

            // A prefix for a launcher version number; appending 2.0 gives "New launcher version:
            // 2.0" in English.
            messages[(int)Message.NewLauncherVersion, (int)Language.English] = "New launcher version: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Spanish] = "Nueva versión de lanzador: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Russian] = "Новая версия лаунчера: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.German] = "Neue Launcher-Version: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Polish] = "Nowa wersja programu uruchamiającego: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Czech] = "Nová verze spouštěče: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.French] = "Nouvelle version du lanceur: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Hungarian] = "Új indító verzió: ";
            messages[(int)Message.NewLauncherVersion, (int)Language.Italian] = "Nuova versione di avvio: ";

            // The leading space is there because the caller puts a count in front. For example, 12
            // + this text gives "12 files loaded from config". FilesRequireUpdating and
            // ValidationCompleteFilesFailedValidation follow the same pattern.
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.English] = " files loaded from config";
            // Every translation of this suffix keeps the leading space. Without it the count would
            // touch the first word, giving "12archivos" in Spanish instead of "12 archivos".
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Spanish] = " archivos cargados desde config";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Russian] = " файлы, загруженные из конфигурации";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.German] = " Dateien aus der Konfiguration geladen";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Polish] = " pliki ładowane z konfiguracji";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Czech] = " soubory načtené z config";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.French] = " fichiers chargés à partir de la configuration";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Hungarian] = " konfigurációból betöltött fájlok";
            messages[(int)Message.FilesLoadedFromConfig, (int)Language.Italian] = " file caricati da config";

            // A prefix like NewUpdateFound, completed by the version put after it. The
            // LatestVersion key in the GUI section ends in a colon with no space, so it adds no
            // spacing of its own.
            messages[(int)Message.LatestVersionIs, (int)Language.English] = "Latest version is: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Spanish] = "La última versión es: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Russian] = "Последняя версия: ";
            messages[(int)Message.LatestVersionIs, (int)Language.German] = "Die neueste Version ist: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Polish] = "Najnowsza wersja to: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Czech] = "Nejnovější verze je: ";
            messages[(int)Message.LatestVersionIs, (int)Language.French] = "La dernière version est: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Hungarian] = "A legújabb verzió: ";
            messages[(int)Message.LatestVersionIs, (int)Language.Italian] = "L'ultima versione è: ";

            // A prefix for a file path appended after the colon and space, for example "Removing
            // readonly attribute from file: game.cfg" in English.
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.English] = "Removing readonly attribute from file: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Spanish] = "Eliminar el atributo de solo lectura del archivo: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Russian] = "Удаление атрибута только для чтения из файла: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.German] = "Entfernen des schreibgeschützten Attributs aus der Datei: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Polish] = "Usuwanie atrybutu readonly z pliku: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Czech] = "Odebrání atributu jen pro čtení ze souboru: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.French] = "Suppression de l'attribut readonly du fichier: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Hungarian] = "A csak olvasható attribútum eltávolítása a fájlból: ";
            messages[(int)Message.RemovingReadonlyAttributes, (int)Language.Italian] = "Rimozione dell'attributo di sola lettura dal file: ";

            // A prefix for the name of the file being fetched. FailedToDownloadFile below is its
            // failure counterpart and has the same prefix shape.
            messages[(int)Message.DownloadingFile, (int)Language.English] = "Downloading file: ";
            messages[(int)Message.DownloadingFile, (int)Language.Spanish] = "Descargando archivo: ";
            messages[(int)Message.DownloadingFile, (int)Language.Russian] = "Скачивание файла: ";
            messages[(int)Message.DownloadingFile, (int)Language.German] = "Datei wird heruntergeladen: ";
            messages[(int)Message.DownloadingFile, (int)Language.Polish] = "Pobieranie pliku: ";
            messages[(int)Message.DownloadingFile, (int)Language.Czech] = "Stahování souboru: ";
            messages[(int)Message.DownloadingFile, (int)Language.French] = "Fichier de téléchargement: ";
            messages[(int)Message.DownloadingFile, (int)Language.Hungarian] = "Fájl letöltése: ";
            messages[(int)Message.DownloadingFile, (int)Language.Italian] = "Download del file: ";

            // A prefix whose appended part can be a file name or an error detail; the stored text
            // itself does not decide which.
            messages[(int)Message.FailedToDownloadFile, (int)Language.English] = "Error downloading file: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Spanish] = "Error al descargar el archivo: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Russian] = "Ошибка загрузки файла: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.German] = "Fehler beim Herunterladen der Datei: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Polish] = "Błąd podczas pobierania pliku: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Czech] = "Chyba při stahování souboru: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.French] = "Erreur lors du téléchargement du fichier: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Hungarian] = "Hiba a fájl letöltése közben: ";
            messages[(int)Message.FailedToDownloadFile, (int)Language.Italian] = "Errore durante il download del file: ";

            // A suffix with a leading space, like FilesLoadedFromConfig; a count of 3 in front
            // gives "3 files require updating" in English.
            messages[(int)Message.FilesRequireUpdating, (int)Language.English] = " files require updating";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Spanish] = " los archivos requieren actualización";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Russian] = " файлы требуют обновления";
            messages[(int)Message.FilesRequireUpdating, (int)Language.German] = " Dateien müssen aktualisiert werden";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Polish] = " pliki wymagają aktualizacji";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Czech] = " soubory vyžadují aktualizaci";
            messages[(int)Message.FilesRequireUpdating, (int)Language.French] = " les fichiers nécessitent une mise à jour";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Hungarian] = " fájlok frissítést igényelnek";
            messages[(int)Message.FilesRequireUpdating, (int)Language.Italian] = " i file richiedono l'aggiornamento";

            // A prefix for the name of each file being checked, for example "Validating:
            // bin32/game.dll" in English.
            messages[(int)Message.Validating, (int)Language.English] = "Validating: ";
            messages[(int)Message.Validating, (int)Language.Spanish] = "Validar: ";
            messages[(int)Message.Validating, (int)Language.Russian] = "Проверка: ";
            messages[(int)Message.Validating, (int)Language.German] = "Validierung: ";
            messages[(int)Message.Validating, (int)Language.Polish] = "Walidacja: ";
            messages[(int)Message.Validating, (int)Language.Czech] = "Ověřování: ";
            messages[(int)Message.Validating, (int)Language.French] = "Validation: ";
            messages[(int)Message.Validating, (int)Language.Hungarian] = "Érvényesítés: ";
            messages[(int)Message.Validating, (int)Language.Italian] = "Convalida: ";

            // A prefix ending in a colon and a space. The next key is a suffix, so a message built
            // from this prefix, then a count, then that suffix reads "Validation complete: 2 files
            // failed validation" in English.
            messages[(int)Message.ValidationComplete, (int)Language.English] = "Validation complete: ";
            messages[(int)Message.ValidationComplete, (int)Language.Spanish] = "Validación completada: ";
            messages[(int)Message.ValidationComplete, (int)Language.Russian] = "Проверка завершена: ";
            messages[(int)Message.ValidationComplete, (int)Language.German] = "Validierung abgeschlossen: ";
            messages[(int)Message.ValidationComplete, (int)Language.Polish] = "Zakończono walidację: ";
            messages[(int)Message.ValidationComplete, (int)Language.Czech] = "Ověření dokončeno: ";
            messages[(int)Message.ValidationComplete, (int)Language.French] = "Validation terminée: ";
            messages[(int)Message.ValidationComplete, (int)Language.Hungarian] = "Az érvényesítés befejeződött: ";
            messages[(int)Message.ValidationComplete, (int)Language.Italian] = "Convalida completata: ";

            // A leading-space suffix that expects a count in front; with 0 in front, the English
            // entry gives "0 files failed validation".
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.English] = " files failed validation";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Spanish] = " archivos de validación fallida";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Russian] = " файлы не прошли проверку";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.German] = " Dateien haben die Validierung fehlgeschlagen";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Polish] = " walidacja plików nie powiodła się";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Czech] = " soubory se nepodařilo ověřit";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.French] = " les fichiers ont échoué à la validation";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Hungarian] = " fájlok ellenőrzése sikertelen";
            messages[(int)Message.ValidationCompleteFilesFailedValidation, (int)Language.Italian] = " convalida dei file non riuscita";


            //launcher End

            //GUI

            messages[(int)Message.MenuUpdateCheck, (int)Language.English] = "Update Check";
            // First key of the GUI section. These rows are short captions with no trailing space
            // or colon, unlike most launcher rows above, so they can be placed as they are.
            messages[(int)Message.MenuUpdateCheck, (int)Language.Spanish] = "Buscar actualizaciones";
            messages[(int)Message.MenuUpdateCheck, (int)Language.Russian] = "Проверка обновления";
            messages[(int)Message.MenuUpdateCheck, (int)Language.German] = "Aktualisieren prüfen";
            messages[(int)Message.MenuUpdateCheck, (int)Language.Polish] = "Sprawdź aktualizację";
            messages[(int)Message.MenuUpdateCheck, (int)Language.Czech] = "Kontrola aktualizací";
            messages[(int)Message.MenuUpdateCheck, (int)Language.French] = "Vérifier la mise à jour";
            messages[(int)Message.MenuUpdateCheck, (int)Language.Hungarian] = "Frissítés ellenőrzése";
            messages[(int)Message.MenuUpdateCheck, (int)Language.Italian] = "Verifica aggiornamento";
            
            // A caption next to MenuUpdateCheck; each caption has its own key, so translating one
            // never changes another.
            messages[(int)Message.MenuPatchInstall, (int)Language.English] = "Install Update";
            messages[(int)Message.MenuPatchInstall, (int)Language.Spanish] = "Instalar actualización";
            messages[(int)Message.MenuPatchInstall, (int)Language.Russian] = "Установить обновление";
            messages[(int)Message.MenuPatchInstall, (int)Language.German] = "Installieren Aktualisieren";
            messages[(int)Message.MenuPatchInstall, (int)Language.Polish] = "Zainstaluj aktualizację";
            messages[(int)Message.MenuPatchInstall, (int)Language.Czech] = "Instalovat aktualizace";
            messages[(int)Message.MenuPatchInstall, (int)Language.French] = "Installer la mise à jour";
            messages[(int)Message.MenuPatchInstall, (int)Language.Hungarian] = "Telepítse a frissítést";
            messages[(int)Message.MenuPatchInstall, (int)Language.Italian] = "Installa aggiornamento";
            
            // The Russian text here is the same word that opens the RepairStart and RepairComplete
            // rows, but the cells are independent and can change separately.
            messages[(int)Message.MenuRepair, (int)Language.English] = "Repair";
            messages[(int)Message.MenuRepair, (int)Language.Spanish] = "Reparar";
            messages[(int)Message.MenuRepair, (int)Language.Russian] = "Ремонт";
            messages[(int)Message.MenuRepair, (int)Language.German] = "Reparatur";
            messages[(int)Message.MenuRepair, (int)Language.Polish] = "Naprawa";
            messages[(int)Message.MenuRepair, (int)Language.Czech] = "Opravit";
            messages[(int)Message.MenuRepair, (int)Language.French] = "Réparation";
            messages[(int)Message.MenuRepair, (int)Language.Hungarian] = "Javítás";
            messages[(int)Message.MenuRepair, (int)Language.Italian] = "Riparazione";
            
            // The last of the menu captions; like the others, it has no padding.
            messages[(int)Message.MenuExit, (int)Language.English] = "Exit";
            messages[(int)Message.MenuExit, (int)Language.Spanish] = "Salir";
            messages[(int)Message.MenuExit, (int)Language.Russian] = "Выход";
            messages[(int)Message.MenuExit, (int)Language.German] = "Ausgang";
            messages[(int)Message.MenuExit, (int)Language.Polish] = "Wyjście";
            messages[(int)Message.MenuExit, (int)Language.Czech] = "Výstup";
            messages[(int)Message.MenuExit, (int)Language.French] = "Sortie";
            messages[(int)Message.MenuExit, (int)Language.Hungarian] = "Kijárat";
            messages[(int)Message.MenuExit, (int)Language.Italian] = "Uscita";

            // Caption for the launch action. It is a different key from UnableToLaunchGameError,
            // which is the prefix used for a failed launch.
            messages[(int)Message.Launch, (int)Language.English] = "Launch";
            messages[(int)Message.Launch, (int)Language.Spanish] = "Jugar";
            messages[(int)Message.Launch, (int)Language.Russian] = "Играть";
            messages[(int)Message.Launch, (int)Language.German] = "Abspielen";
            messages[(int)Message.Launch, (int)Language.Polish] = "Początek";
            messages[(int)Message.Launch, (int)Language.Czech] = "Zahájení";
            messages[(int)Message.Launch, (int)Language.French] = "Joue";
            messages[(int)Message.Launch, (int)Language.Hungarian] = "Játék";
            messages[(int)Message.Launch, (int)Language.Italian] = "Giocare";

            // A caption with no colon. The server-file rows further down, from ServerTooSmall to
            // ServerFiles_LaunchText, hold the texts for the same area.
            messages[(int)Message.ServerFiles, (int)Language.English] = "Server Files";
            messages[(int)Message.ServerFiles, (int)Language.Spanish] = "Archivos del servidor";
            messages[(int)Message.ServerFiles, (int)Language.Russian] = "Файлы сервера";
            messages[(int)Message.ServerFiles, (int)Language.German] = "Serverdateien";
            messages[(int)Message.ServerFiles, (int)Language.Polish] = "Pliki serwera";
            messages[(int)Message.ServerFiles, (int)Language.Czech] = "Soubory serveru";
            messages[(int)Message.ServerFiles, (int)Language.French] = "Fichiers du serveur";
            messages[(int)Message.ServerFiles, (int)Language.Hungarian] = "Szerver fájlok";
            messages[(int)Message.ServerFiles, (int)Language.Italian] = "File del server";

            // Ends in a colon with no trailing space, so a value joined straight after it touches
            // the colon. For example, "Installed Version:" + "1.0" gives "Installed Version:1.0",
            // so any gap must come from the caller or the layout.
            messages[(int)Message.InstalledVersion, (int)Language.English] = "Installed Version:";
            messages[(int)Message.InstalledVersion, (int)Language.Spanish] = "Versión instalada:";
            messages[(int)Message.InstalledVersion, (int)Language.Russian] = "Установленная версия:";
            messages[(int)Message.InstalledVersion, (int)Language.German] = "Installierte Version:";
            messages[(int)Message.InstalledVersion, (int)Language.Polish] = "Zainstalowana wersja:";
            messages[(int)Message.InstalledVersion, (int)Language.Czech] = "Instalovaná verze:";
            messages[(int)Message.InstalledVersion, (int)Language.French] = "Version installée:";
            messages[(int)Message.InstalledVersion, (int)Language.Hungarian] = "Telepített verzió:";
            messages[(int)Message.InstalledVersion, (int)Language.Italian] = "Versione installata:";

            // Same colon-without-space shape as InstalledVersion. It is a separate key from
            // LatestVersionIs, whose text ends in a colon and a space.
            messages[(int)Message.LatestVersion, (int)Language.English] = "Latest Version:";
            messages[(int)Message.LatestVersion, (int)Language.Spanish] = "Versión actual:";
            messages[(int)Message.LatestVersion, (int)Language.Russian] = "Последняя версия:";
            messages[(int)Message.LatestVersion, (int)Language.German] = "Letzte Version:";
            messages[(int)Message.LatestVersion, (int)Language.Polish] = "Ostatnia wersja:";
            messages[(int)Message.LatestVersion, (int)Language.Czech] = "Nejnovější verze:";
            messages[(int)Message.LatestVersion, (int)Language.French] = "Dernière version:";
            messages[(int)Message.LatestVersion, (int)Language.Hungarian] = "Legújabb verzió:";
            messages[(int)Message.LatestVersion, (int)Language.Italian] = "Ultima versione:";

            // A colon-ended label like the two above; the progress value itself is not part of the
            // stored text.
            messages[(int)Message.Progress, (int)Language.English] = "Progress:";
            messages[(int)Message.Progress, (int)Language.Spanish] = "Progreso:";
            messages[(int)Message.Progress, (int)Language.Russian] = "Прогресс:";
            messages[(int)Message.Progress, (int)Language.German] = "Fortschritt:";
            messages[(int)Message.Progress, (int)Language.Polish] = "Postęp:";
            messages[(int)Message.Progress, (int)Language.Czech] = "Pokrok:";
            messages[(int)Message.Progress, (int)Language.French] = "Le progrès:";
            messages[(int)Message.Progress, (int)Language.Hungarian] = "Előrehalad:";
            messages[(int)Message.Progress, (int)Language.Italian] = "Progresso:";

            // A colon-ended label; a file name placed right after it needs its own spacing, as
            // with InstalledVersion.
            messages[(int)Message.CurrentFile, (int)Language.English] = "Current File:";
            messages[(int)Message.CurrentFile, (int)Language.Spanish] = "Archivo actual:";
            messages[(int)Message.CurrentFile, (int)Language.Russian] = "Текущий файл:";
            messages[(int)Message.CurrentFile, (int)Language.German] = "Aktuelle Datei:";
            messages[(int)Message.CurrentFile, (int)Language.Polish] = "Aktualny dokument:";
            messages[(int)Message.CurrentFile, (int)Language.Czech] = "Aktuální soubor:";
            messages[(int)Message.CurrentFile, (int)Language.French] = "Fichier actuel:";
            messages[(int)Message.CurrentFile, (int)Language.Hungarian] = "Aktuális fájl:";
            messages[(int)Message.CurrentFile, (int)Language.Italian] = "File corrente:";

            // This text is set in this constructor, and Get reads only the in-memory table, so it
            // can be returned even when no language file can be found.
            messages[(int)Message.LanguageNotFound, (int)Language.English] = "Language files not found";
            messages[(int)Message.LanguageNotFound, (int)Language.Spanish] = "Archivos de idioma no encontrados";
            messages[(int)Message.LanguageNotFound, (int)Language.Russian] = "Языковые файлы не найдены";
            messages[(int)Message.LanguageNotFound, (int)Language.German] = "Sprachdateien nicht gefunden";
            messages[(int)Message.LanguageNotFound, (int)Language.Polish] = "Nie znaleziono plików językowych";
            messages[(int)Message.LanguageNotFound, (int)Language.Czech] = "Jazykové soubory nebyly nalezeny";
            messages[(int)Message.LanguageNotFound, (int)Language.French] = "Fichiers de langue introuvables";
            messages[(int)Message.LanguageNotFound, (int)Language.Hungarian] = "A nyelvi fájlok nem találhatók";
            messages[(int)Message.LanguageNotFound, (int)Language.Italian] = "File di lingua non trovati";

            // The archive name crysiswars.zip appears literally in every language of this row and
            // of ServerNotFound, so renaming the archive means editing all of those lines.
            messages[(int)Message.ServerTooSmall, (int)Language.English] = "Error: crysiswars.zip is too small";
            messages[(int)Message.ServerTooSmall, (int)Language.Spanish] = "Error: crysiswars.zip es demasiado pequeño";
            messages[(int)Message.ServerTooSmall, (int)Language.Russian] = "Ошибка: crysiswars.zip слишком мал";
            messages[(int)Message.ServerTooSmall, (int)Language.German] = "Fehler: crysiswars.zip ist zu klein";
            messages[(int)Message.ServerTooSmall, (int)Language.Polish] = "Błąd: plik crysiswars.zip jest za mały";
            messages[(int)Message.ServerTooSmall, (int)Language.Czech] = "Chyba: crysiswars.zip je příliš malý";
            messages[(int)Message.ServerTooSmall, (int)Language.French] = "Erreur: crysiswars.zip est trop petit";
            messages[(int)Message.ServerTooSmall, (int)Language.Hungarian] = "Hiba: a crysiswars.zip túl kicsi";
            messages[(int)Message.ServerTooSmall, (int)Language.Italian] = "Errore: crysiswars.zip è troppo piccolo";

            // Shares the literal archive name with ServerTooSmall; both are complete sentences
            // with no trailing space.
            messages[(int)Message.ServerNotFound, (int)Language.English] = "Error: crysiswars.zip not found";
            messages[(int)Message.ServerNotFound, (int)Language.Spanish] = "Error: crysiswars.zip no encontrado";
            messages[(int)Message.ServerNotFound, (int)Language.Russian] = "Ошибка: crysiswars.zip не найден";
            messages[(int)Message.ServerNotFound, (int)Language.German] = "Fehler: crysiswars.zip nicht gefunden";
            messages[(int)Message.ServerNotFound, (int)Language.Polish] = "Błąd: nie znaleziono pliku crysiswars.zip";
            messages[(int)Message.ServerNotFound, (int)Language.Czech] = "Chyba: crysiswars.zip nebyl nalezen";
            messages[(int)Message.ServerNotFound, (int)Language.French] = "Erreur: crysiswars.zip introuvable";
            messages[(int)Message.ServerNotFound, (int)Language.Hungarian] = "Hiba: crysiswars.zip nem található";
            messages[(int)Message.ServerNotFound, (int)Language.Italian] = "Errore: crysiswars.zip non trovato";

            // A long-running status text ending in three dots. Each translation is a complete
            // sentence, so no value is appended.
            messages[(int)Message.ExtractingFiles, (int)Language.English] = "Extracting files, this may take a few minutes...";
            messages[(int)Message.ExtractingFiles, (int)Language.Spanish] = "Extrayendo archivos, esto puede tardar unos minutos...";
            messages[(int)Message.ExtractingFiles, (int)Language.Russian] = "Извлечение файлов может занять несколько минут...";
            messages[(int)Message.ExtractingFiles, (int)Language.German] = "Extrahieren von Dateien, dies kann einige Minuten dauern...";
            messages[(int)Message.ExtractingFiles, (int)Language.Polish] = "Rozpakowywanie plików, może to potrwać kilka minut...";
            messages[(int)Message.ExtractingFiles, (int)Language.Czech] = "Rozbalování souborů, může to trvat několik minut...";
            messages[(int)Message.ExtractingFiles, (int)Language.French] = "Extraction des fichiers, cela peut prendre quelques minutes...";
            messages[(int)Message.ExtractingFiles, (int)Language.Hungarian] = "Fájlok kicsomagolása, ez eltarthat néhány percig...";
            messages[(int)Message.ExtractingFiles, (int)Language.Italian] = "L'estrazione dei file potrebbe richiedere alcuni minuti...";

            // A prefix for an error detail. ServerFiles_ExtractDone_Error further down is a
            // separate prefix whose text names the server files.
            messages[(int)Message.Extract_Error, (int)Language.English] = "Error extracting files: ";
            messages[(int)Message.Extract_Error, (int)Language.Spanish] = "Error al extraer archivos: ";
            messages[(int)Message.Extract_Error, (int)Language.Russian] = "Ошибка при извлечении файлов: ";
            messages[(int)Message.Extract_Error, (int)Language.German] = "Fehler beim Extrahieren von Dateien: ";
            messages[(int)Message.Extract_Error, (int)Language.Polish] = "Błąd podczas wyodrębniania plików: ";
            messages[(int)Message.Extract_Error, (int)Language.Czech] = "Chyba při extrahování souborů: ";
            messages[(int)Message.Extract_Error, (int)Language.French] = "Erreur lors de l'extraction des fichiers: ";
            messages[(int)Message.Extract_Error, (int)Language.Hungarian] = "Hiba a fájlok kibontásakor: ";
            messages[(int)Message.Extract_Error, (int)Language.Italian] = "Errore durante l'estrazione dei file: ";

            // A prefix for a file name or error detail. DeleteServerFile_Error below is the
            // variant whose text refers to the server files as a group.
            messages[(int)Message.DeleteFile_Error, (int)Language.English] = "Error deleting file: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Spanish] = "Error al eliminar el archivo: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Russian] = "Ошибка при удалении файла: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.German] = "Fehler beim Löschen der Datei: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Polish] = "Błąd podczas usuwania pliku: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Czech] = "Chyba při mazání souboru: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.French] = "Erreur lors de la suppression du fichier: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Hungarian] = "Hiba a fájl törlésekor: ";
            messages[(int)Message.DeleteFile_Error, (int)Language.Italian] = "Errore durante l'eliminazione del file: ";

            // The server-files form of the delete prefix, kept in its own row so its wording in
            // each language is independent of DeleteFile_Error.
            messages[(int)Message.DeleteServerFile_Error, (int)Language.English] = "Error deleting server files: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Spanish] = "Error al eliminar los archivos del servidor: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Russian] = "Ошибка при удалении файлов сервера: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.German] = "Fehler beim Löschen von Serverdateien: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Polish] = "Błąd podczas usuwania plików serwera: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Czech] = "Chyba při mazání souborů serveru: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.French] = "Erreur lors de la suppression des fichiers du serveur: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Hungarian] = "Hiba a szerver fájlok törlésekor: ";
            messages[(int)Message.DeleteServerFile_Error, (int)Language.Italian] = "Errore durante l'eliminazione dei file del server: ";

            // An instruction ending in an exclamation mark with no trailing space; a complete
            // sentence with no slot for a value.
            messages[(int)Message.ServerNotDownloaded, (int)Language.English] = "Download the server files first!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Spanish] = "Descargue primero los archivos del servidor!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Russian] = "Сначала загрузите файлы сервера!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.German] = "Laden Sie zuerst die Serverdateien herunter!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Polish] = "Najpierw pobierz pliki serwera!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Czech] = "Nejprve si stáhněte soubory serveru!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.French] = "Téléchargez d'abord les fichiers du serveur!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Hungarian] = "Először töltse le a szerver fájljait!";
            messages[(int)Message.ServerNotDownloaded, (int)Language.Italian] = "Scarica prima i file del server!";

            // A prefix for a download error detail. ServerFiles_Error_Size below repeats the same
            // opening words and adds a size clause, so the opening text is stored twice and both
            // rows must be edited to keep them matching.
            messages[(int)Message.ServerFiles_Error, (int)Language.English] = "Error downloading server files: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Spanish] = "Error al descargar los archivos del servidor: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Russian] = "Ошибка при загрузке файлов сервера: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.German] = "Fehler beim Herunterladen der Serverdateien: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Polish] = "Błąd podczas pobierania plików serwera: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Czech] = "Chyba při stahování souborů serveru: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.French] = "Erreur lors du téléchargement des fichiers du serveur: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Hungarian] = "Hiba a szerver fájlok letöltése közben: ";
            messages[(int)Message.ServerFiles_Error, (int)Language.Italian] = "Errore durante il download dei file del server: ";

            // A prefix for the reason the server manager failed to start; ServerFiles_LaunchText
            // is the caption of the matching action.
            messages[(int)Message.ServerManager_Error, (int)Language.English] = "Unable to launch server manager: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Spanish] = "No se puede iniciar el administrador del servidor: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Russian] = "Невозможно запустить диспетчер серверов: ";
            messages[(int)Message.ServerManager_Error, (int)Language.German] = "Server - Manager kann nicht gestartet werden: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Polish] = "Nie można uruchomić menedżera serwera: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Czech] = "Nelze spustit správce serveru: ";
            messages[(int)Message.ServerManager_Error, (int)Language.French] = "Impossible de lancer le gestionnaire de serveur: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Hungarian] = "Nem lehet elindítani a szerverkezelőt: ";
            messages[(int)Message.ServerManager_Error, (int)Language.Italian] = "Impossibile avviare Gestione server: ";

            // Ends in a space after the size clause, so only a number needs to be appended. Adding
            // "0" gives "Error downloading server files: File size is 0" in English, without using
            // FileSizeIs.
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.English] = "Error downloading server files: File size is ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Spanish] = "Error al descargar archivos del servidor: el tamaño del archivo es ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Russian] = "Ошибка при загрузке файлов сервера: размер файла ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.German] = "Fehler beim Herunterladen der Serverdateien: Dateigröße ist ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Polish] = "Błąd podczas pobierania plików z serwera: Rozmiar pliku to ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Czech] = "Chyba při stahování souborů serveru: Velikost souboru je ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.French] = "Erreur lors du téléchargement des fichiers du serveur: la taille du fichier est ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Hungarian] = "Hiba a szerverfájlok letöltése közben: A fájl mérete: ";
            messages[(int)Message.ServerFiles_Error_Size, (int)Language.Italian] = "Errore durante il download dei file del server: la dimensione del file è ";

            // A success sentence with its own exclamation mark and no trailing space.
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.English] = "Server files downloaded successfully!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Spanish] = "Los archivos del servidor se descargaron correctamente!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Russian] = "Файлы сервера загружены успешно!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.German] = "Serverdateien erfolgreich heruntergeladen!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Polish] = "Pliki serwera zostały pomyślnie pobrane!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Czech] = "Soubory serveru byly úspěšně staženy!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.French] = "Les fichiers du serveur ont été téléchargés avec succès!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Hungarian] = "A szerver fájlok sikeresen letöltve!";
            messages[(int)Message.ServerFiles_DownloadDone, (int)Language.Italian] = "File del server scaricati correttamente!";

            // A prefix for an extraction error detail that names the server files, in its own row
            // apart from Extract_Error.
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.English] = "Error extracting server files: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Spanish] = "Error al extraer los archivos del servidor: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Russian] = "Ошибка при извлечении файлов сервера: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.German] = "Fehler beim Extrahieren von Serverdateien: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Polish] = "Błąd podczas wyodrębniania plików serwera: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Czech] = "Chyba při extrahování souborů serveru: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.French] = "Erreur lors de l'extraction des fichiers du serveur: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Hungarian] = "Hiba a szerver fájlok kibontásakor: ";
            messages[(int)Message.ServerFiles_ExtractDone_Error, (int)Language.Italian] = "Errore durante l'estrazione dei file del server: ";

            // A single-word caption; it and the two rows after it carry no colon or padding.
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.English] = "Download";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Spanish] = "Descargar";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Russian] = "Скачать";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.German] = "Herunterladen";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Polish] = "Pobierać";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Czech] = "Stažení";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.French] = "Télécharger";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Hungarian] = "Letöltés";
            messages[(int)Message.ServerFiles_DownloadText, (int)Language.Italian] = "Scarica";

            // A single-word caption; its Spanish text matches the opening word of
            // DeleteFile_Error's Spanish text, but the two cells are separate.
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.English] = "Delete";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Spanish] = "Eliminar";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Russian] = "Удалить";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.German] = "Löschen";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Polish] = "Usunąć";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Czech] = "Vymazat";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.French] = "Supprimer";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Hungarian] = "Töröl";
            messages[(int)Message.ServerFiles_DeleteText, (int)Language.Italian] = "Eliminare";

            // The last row the constructor fills. A key added to Message gets no text until lines
            // for it are written in this constructor, and until then both lookup methods return
            // null for it.
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.English] = "Launch Server Manager";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Spanish] = "Iniciar el administrador del servidor";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Russian] = "Запустить диспетчер серверов";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.German] = "Server - Manager starten";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Polish] = "Uruchom Menedżera serwera";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Czech] = "Spusťte Správce serveru";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.French] = "Démarrer le gestionnaire de serveur";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Hungarian] = "Indítsa el a Kiszolgálókezelőt";
            messages[(int)Message.ServerFiles_LaunchText, (int)Language.Italian] = "Avvia Gestione server";
        }

        /// <summary>
        /// Returns the text for a key in the language chosen at construction by reading one array
        /// cell. For example, with lang set to Language.German, Get(Message.MenuExit) reads
        /// messages[(int)Message.MenuExit, (int)Language.German] and returns "Ausgang". An
        /// unassigned cell yields null.
        /// </summary>
        public string Get(Message message)
        {
            // Only negative language values are redirected. A lang such as (Language)(-1) reads
            // column 0, the language whose enum value is 0, instead of throwing. A value at or
            // above the column count is not caught, and the array access below throws.
            if ((int)lang < 0)
                return messages[(int)message, 0];
            // The normal path. The message index is not range-checked, so a Message value outside
            // 0 to the row count minus one throws IndexOutOfRangeException here.
            return messages[(int)message, (int)lang];
        }

        /// <summary>
        /// Looks up a key in any language the caller names, ignoring the instance's lang. For
        /// example, GetLocalized(Message.MenuExit, Language.French) returns "Sortie" whatever
        /// language the instance was built with.
        /// </summary>
        public string GetLocalized(Message message, Language language)
        {
            // Unlike Get, there is no fallback for a negative language, so (Language)(-1) throws
            // IndexOutOfRangeException here. Both indices must be in range, and an unassigned cell
            // returns null.
            return messages[(int)message, (int)language];
        }
    }
}
