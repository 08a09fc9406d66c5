/*
 * Holds the installer's user-facing text in five languages and hands it out by language code and
 * key. A caller's language string is first reduced by Normalize to one of the supported codes,
 * with English as the fallback. That code then selects either a position in each label's
 * translation array or an entry in the terms table. Get serves short labels such as step headings,
 * buttons, status lines and error messages, while Rules assembles the full terms text as one
 * block. All data lives in private static fields that are filled once when the class is first used
 * and not changed by any of its methods, so calls can be made in any order.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Static lookup with no instance state and no setup call, so Get and Rules work from their first
/// use.
/// </summary>
internal static class RenviraInstallerStrings
{
    /// <summary>
    /// The order here is the contract for every array in Labels: position 0 is Ukrainian, 1
    /// Russian, 2 English, 3 Polish and 4 Dutch. Adding a language therefore means appending its
    /// code here, adding a translation at the same position in each Labels entry, and adding a
    /// Clauses entry under the same code. The codes are lowercase, and Normalize returns these
    /// exact strings.
    /// </summary>
    private static readonly string[] Codes = { "uk", "ru", "en", "pl", "nl" };

    /// <summary>
    /// Maps a key to its translations, one per entry of Codes and in the same order. Keys use the
    /// dictionary's default case-sensitive comparison, so "Next" does not find "next". A \n inside
    /// a value breaks that label onto a new line. Several values end in a colon followed by a space
    /// or line break, so they read as prefixes for a detail that follows. The step headings carry
    /// their "01/05" style numbering as fixed text. An array with fewer than five entries would
    /// make Get throw IndexOutOfRangeException for the later languages.
    /// </summary>
    private static readonly Dictionary<string, string[]> Labels = new Dictionary<string, string[]>
    {
        { "installer", new[] { "ІНСТАЛЯТОР", "УСТАНОВЩИК", "INSTALLER", "INSTALATOR", "INSTALLATIE" } },
        { "sideHeadline", new[] { "Захист починається\nз одного підключення.", "Защита начинается\nс одного подключения.", "Protection starts\nwith one connection.", "Ochrona zaczyna się\nod połączenia.", "Bescherming begint\nmet één verbinding." } },
        { "sideSubtitle", new[] { "Безпечне з'єднання.\nБез зайвих налаштувань.", "Безопасное соединение.\nБез лишних настроек.", "A secure connection.\nNo unnecessary setup.", "Bezpieczne połączenie.\nBez zbędnych ustawień.", "Veilige verbinding.\nZonder onnodige instellingen." } },
        { "languageStep", new[] { "КРОК 01/05 · МОВА", "ШАГ 01/05 · ЯЗЫК", "STEP 01/05 · LANGUAGE", "KROK 01/05 · JĘZYK", "STAP 01/05 · TAAL" } },
        { "languageTitle", new[] { "Оберіть мову встановлення", "Выберите язык установки", "Choose your installation language", "Wybierz język instalacji", "Kies de installatietaal" } },
        { "languageIntro", new[] { "Мова інсталятора не залежить від мови Windows або VPN-додатка.", "Язык установщика не зависит от языка Windows или VPN-приложения.", "The installer language can differ from Windows and the VPN app.", "Język instalatora nie zależy od języka Windows ani aplikacji VPN.", "De installatietaal kan afwijken van Windows en de VPN-app." } },
        { "languageSelect", new[] { "Мова / Language", "Язык / Language", "Language", "Język / Language", "Taal / Language" } },
        { "languageHint", new[] { "Мову застосунка можна змінити в налаштуваннях LannoLor.", "Язык приложения можно изменить в настройках LannoLor.", "You can change the app language in LannoLor settings.", "Język aplikacji można zmienić w ustawieniach LannoLor.", "Je kunt de app-taal wijzigen in LannoLor-instellingen." } },
        { "welcomeStep", new[] { "КРОК 02/05 · КОМПОНЕНТИ", "ШАГ 02/05 · КОМПОНЕНТЫ", "STEP 02/05 · COMPONENTS", "KROK 02/05 · SKŁADNIKI", "STAP 02/05 · ONDERDELEN" } },
        { "welcomeTitle", new[] { "Вітаємо в LannoLor", "Добро пожаловать в LannoLor", "Welcome to LannoLor", "Witamy w LannoLor", "Welkom bij LannoLor" } },
        { "welcomeIntro", new[] { "Встановимо застосунок та підготуємо захищене VPN-з'єднання.", "Установим приложение и подготовим защищённое VPN-соединение.", "We'll install the app and prepare a secure VPN connection.", "Zainstalujemy aplikację i przygotujemy bezpieczne połączenie VPN.", "We installeren de app en bereiden een veilige VPN-verbinding voor." } },
        { "componentsTitle", new[] { "Що буде встановлено", "Что будет установлено", "What will be installed", "Co zostanie zainstalowane", "Wat wordt geïnstalleerd" } },
        { "componentApp", new[] { "✓  LannoLor для Windows", "✓  LannoLor для Windows", "✓  LannoLor for Windows", "✓  LannoLor dla Windows", "✓  LannoLor voor Windows" } },
        { "componentWG", new[] { "✓  Офіційний WireGuard (якщо відсутній)", "✓  Официальный WireGuard (если отсутствует)", "✓  Official WireGuard (if missing)", "✓  Oficjalny WireGuard (jeśli brak)", "✓  Officiële WireGuard (indien nodig)" } },
        { "componentKeep", new[] { "✓  Збереження наявних VPN-профілів", "✓  Сохранение существующих VPN-профилей", "✓  Existing VPN profiles are preserved", "✓  Istniejące profile VPN zostaną zachowane", "✓  Bestaande VPN-profielen blijven behouden" } },
        { "shortcut", new[] { "Створити ярлик на робочому столі", "Создать ярлык на рабочем столе", "Create a desktop shortcut", "Utwórz skrót na pulpicie", "Snelkoppeling op bureaublad maken" } },
        { "launch", new[] { "Відкрити LannoLor після встановлення", "Запустить LannoLor после установки", "Launch LannoLor after installation", "Uruchom LannoLor po instalacji", "LannoLor starten na installatie" } },
        { "agreementStep", new[] { "КРОК 03/05 · ПРАВИЛА", "ШАГ 03/05 · ПРАВИЛА", "STEP 03/05 · TERMS", "KROK 03/05 · ZASADY", "STAP 03/05 · VOORWAARDEN" } },
        { "agreementTitle", new[] { "Правила встановлення", "Правила установки", "Installation terms", "Warunki instalacji", "Installatievoorwaarden" } },
        { "agreementIntro", new[] { "Ознайомтеся з правилами перед встановленням.", "Ознакомьтесь с правилами перед установкой.", "Please review the terms before installing.", "Zapoznaj się z zasadami przed instalacją.", "Lees de voorwaarden vóór de installatie." } },
        { "privacy", new[] { "Переглянути Політику конфіденційності ↗", "Открыть Политику конфиденциальности ↗", "Read the Privacy Policy ↗", "Przeczytaj Politykę prywatności ↗", "Lees het privacybeleid ↗" } },
        { "agree", new[] { "Я ознайомився(-лася) з правилами та погоджуюся з умовами встановлення LannoLor.", "Я ознакомился(-лась) с правилами и принимаю условия установки LannoLor.", "I have read and agree to the LannoLor installation terms.", "Przeczytałem(-am) i akceptuję warunki instalacji LannoLor.", "Ik heb de installatievoorwaarden van LannoLor gelezen en ga ermee akkoord." } },
        { "progressStep", new[] { "КРОК 04/05 · ВСТАНОВЛЕННЯ", "ШАГ 04/05 · УСТАНОВКА", "STEP 04/05 · INSTALLING", "KROK 04/05 · INSTALOWANIE", "STAP 04/05 · INSTALLEREN" } },
        { "progressTitle", new[] { "Встановлюємо LannoLor", "Устанавливаем LannoLor", "Installing LannoLor", "Instalowanie LannoLor", "LannoLor installeren" } },
        { "progressStatus", new[] { "Перевірка компонентів...", "Проверка компонентов...", "Checking components...", "Sprawdzanie składników...", "Onderdelen controleren..." } },
        { "progressActive", new[] { "Встановлюємо LannoLor і перевіряємо WireGuard...", "Устанавливаем LannoLor и проверяем WireGuard...", "Installing LannoLor and checking WireGuard...", "Instalowanie LannoLor i sprawdzanie WireGuard...", "LannoLor installeren en WireGuard controleren..." } },
        { "progressNote", new[] { "Не закривайте інсталятор до завершення.", "Не закрывайте установщик до завершения.", "Do not close the installer until it finishes.", "Nie zamykaj instalatora przed zakończeniem.", "Sluit het installatieprogramma niet voordat het klaar is." } },
        { "doneTitle", new[] { "LannoLor готовий!", "LannoLor готов!", "LannoLor is ready!", "LannoLor jest gotowy!", "LannoLor is klaar!" } },
        { "doneDescription", new[] { "Установку завершено. VPN-профілі та ключі збережено.", "Установка завершена. VPN-профили и ключи сохранены.", "Installation finished. VPN profiles and keys were preserved.", "Instalacja zakończona. Profile i klucze VPN zachowano.", "Installatie voltooid. VPN-profielen en sleutels zijn bewaard." } },
        { "doneHint", new[] { "Оберіть сервер і підключайтеся до VPN.", "Выберите сервер и подключайтесь к VPN.", "Choose a server and connect to VPN.", "Wybierz serwer i połącz się z VPN.", "Kies een server en maak verbinding met VPN." } },
        { "next", new[] { "Далі", "Далее", "Next", "Dalej", "Volgende" } },
        { "back", new[] { "Назад", "Назад", "Back", "Wstecz", "Terug" } },
        { "install", new[] { "Встановити LannoLor", "Установить LannoLor", "Install LannoLor", "Zainstaluj LannoLor", "LannoLor installeren" } },
        { "finish", new[] { "Завершити", "Завершить", "Finish", "Zakończ", "Voltooien" } },
        { "retry", new[] { "Спробувати знову", "Повторить", "Try again", "Spróbuj ponownie", "Opnieuw proberen" } },
        { "shortcutNo", new[] { "Ярлик на робочому столі не запитувався.", "Ярлык на рабочем столе не запрашивался.", "Desktop shortcut was not requested.", "Nie wybrano skrótu na pulpicie.", "Geen bureaubladsnelkoppeling gevraagd." } },
        { "shortcutUser", new[] { "✓ Ярлик створено й перевірено на робочому столі.", "✓ Ярлык создан и проверен на рабочем столе.", "✓ Desktop shortcut created and verified.", "✓ Skrót na pulpicie został utworzony i sprawdzony.", "✓ Bureaubladsnelkoppeling gemaakt en gecontroleerd." } },
        { "shortcutCommon", new[] { "✓ Ярлик перевірено на спільному робочому столі.", "✓ Ярлык проверен на общем рабочем столе.", "✓ Shared desktop shortcut verified.", "✓ Skrót na wspólnym pulpicie sprawdzony.", "✓ Gedeelde bureaubladsnelkoppeling gecontroleerd." } },
        { "shortcutFail", new[] { "⚠ VPN встановлено, але не вдалося створити ярлик: ", "⚠ VPN установлен, но не удалось создать ярлык: ", "⚠ VPN installed, but shortcut creation failed: ", "⚠ VPN zainstalowano, lecz nie udało się utworzyć skrótu: ", "⚠ VPN geïnstalleerd, maar snelkoppeling mislukt: " } },
        { "errorLaunch", new[] { "Не вдалося відкрити LannoLor:\n", "Не удалось запустить LannoLor:\n", "Could not launch LannoLor:\n", "Nie można uruchomić LannoLor:\n", "LannoLor kon niet starten:\n" } },
        { "errorTitle", new[] { "Помилка встановлення", "Ошибка установки", "Installation error", "Błąd instalacji", "Installatiefout" } },
        { "errorNotComplete", new[] { "LannoLor не встановлено повністю:\n", "LannoLor установлен не полностью:\n", "LannoLor was not fully installed:\n", "Nie udało się ukończyć instalacji LannoLor:\n", "LannoLor is niet volledig geïnstalleerd:\n" } },
        { "errorNoAdmin", new[] { "Для встановлення потрібні права адміністратора.", "Для установки нужны права администратора.", "Administrator privileges are required for installation.", "Do instalacji wymagane są uprawnienia administratora.", "Beheerdersrechten zijn vereist voor de installatie." } },
        { "errorTunnel", new[] { "Активне VPN-з'єднання LannoLor. Відключіть його перед оновленням; інсталятор не перерве VPN автоматично.", "VPN-подключение LannoLor активно. Отключите его перед обновлением; установщик не прервёт VPN автоматически.", "LannoLor is connected. Disconnect before updating; setup will not stop the VPN automatically.", "LannoLor jest połączony. Rozłącz VPN przed aktualizacją; instalator nie rozłączy go automatycznie.", "LannoLor is verbonden. Verbreek eerst de verbinding; de installer zal de VPN niet automatisch stoppen." } },
        { "errorOpenApp", new[] { "LannoLor уже відкритий. Закрити застосунок для оновлення? VPN-профілі залишаться без змін.", "LannoLor уже запущен. Закрыть приложение для обновления? VPN-профили сохранятся.", "LannoLor is running. Close it to update? Existing VPN profiles will be preserved.", "LannoLor działa. Zamknąć go do aktualizacji? Profile VPN zostaną zachowane.", "LannoLor draait nog. Sluiten voor de update? VPN-profielen blijven behouden." } },
        { "errorCloseApp", new[] { "Не вдалося закрити LannoLor: ", "Не удалось закрыть LannoLor: ", "Could not close LannoLor: ", "Nie udało się zamknąć LannoLor: ", "LannoLor kon niet sluiten: " } },
        { "errorRunning", new[] { "Помилка запуску інсталятора:\n", "Ошибка запуска установщика:\n", "Installer startup failed:\n", "Nie można uruchomić instalatora:\n", "Installatieprogramma kon niet starten:\n" } },
        { "errorProcess", new[] { "Системний інсталятор не запустився.", "Не удалось запустить системный установщик.", "The system installer failed to start.", "Nie można uruchomić instalatora systemowego.", "De systeeminstaller kon niet starten." } },
        { "errorProcessCode", new[] { "Помилка системного інсталятора, код ", "Ошибка системного установщика, код ", "System installer returned code ", "Instalator systemowy zwrócił kod ", "Systeeminstaller gaf foutcode " } },
        { "errorWrongVersion", new[] { "Невірна версія встановленого LannoLor: ", "Неверная версия установленного LannoLor: ", "Unexpected installed LannoLor version: ", "Nieoczekiwana wersja LannoLor: ", "Onverwachte geïnstalleerde LannoLor-versie: " } },
        { "errorNoExe", new[] { "LannoLor не знайдено після встановлення.", "LannoLor не найден после установки.", "LannoLor executable not found after installation.", "Nie znaleziono LannoLor po instalacji.", "LannoLor niet gevonden na installatie." } },
        { "errorShortcutMissing", new[] { "Ярлик не створено.", "Ярлык не создан.", "Desktop shortcut was not created.", "Nie utworzono skrótu.", "Er is geen snelkoppeling gemaakt." } },
        { "errorShell", new[] { "Windows Shell недоступний.", "Windows Shell недоступен.", "Windows Shell is unavailable.", "Powłoka Windows jest niedostępna.", "Windows Shell is niet beschikbaar." } },
        { "errorComponents", new[] { "Помилка перевірки WireGuard: ", "Ошибка проверки WireGuard: ", "Could not inspect WireGuard: ", "Nie można sprawdzić WireGuard: ", "WireGuard kan niet worden gecontroleerd: " } },
        { "errorNotFinished", new[] { "Встановлення не завершено.", "Установка не завершена.", "Installation did not finish.", "Instalacja nie została ukończona.", "De installatie is niet voltooid." } },
        { "errorUnknown", new[] { "Невідомо", "Неизвестно", "Unknown", "Nieznana", "Onbekend" } },
        { "version", new[] { "LannoLor • Windows x64", "LannoLor • Windows x64", "LannoLor • Windows x64", "LannoLor • Windows x64", "LannoLor • Windows x64" } },
        { "errorBeforeConsent", new[] { "Підтвердіть згоду з правилами встановлення.", "Подтвердите согласие с правилами установки.", "Please accept the installation terms first.", "Najpierw zaakceptuj warunki instalacji.", "Accepteer eerst de installatievoorwaarden." } }
    };
    /// <summary>
    /// Holds the terms text, keyed by language code rather than by position, with a heading
    /// followed by seven numbered clauses for each language. Rules looks these up with the
    /// normalized code, so every code in Codes needs an entry here or Rules throws
    /// KeyNotFoundException for that language. The keys must match Codes exactly, because this
    /// dictionary also compares case-sensitively.
    /// </summary>
    private static readonly Dictionary<string,string[]> Clauses = new Dictionary<string,string[]>(){{"uk",new[]{
        "УМОВИ ВСТАНОВЛЕННЯ ТА ВИКОРИСТАННЯ LannoLor",
        "1. LannoLor — клієнт VPN для Windows. Для створення тунелю застосунок використовує WireGuard. Під час встановлення може бути додано офіційний WireGuard, якщо його ще немає.",
        "2. Встановлення потребує прав адміністратора. Програма змінює мережеві налаштування під час підключення VPN. Підключення виконується лише за вашою командою.",
        "3. Інсталятор намагається зберегти наявні профілі й ключі. Створення ярлика та запуск після встановлення можна вимкнути.",
        "4. Для роботи потрібні інтернет, обліковий запис LannoLor та чинний доступ згідно з вашим тарифом. Доступність і швидкість залежатимуть від сервера та мережі.",
        "5. Використовуйте VPN з дотриманням законодавства та прав інших осіб. Не використовуйте сервіс для атак або незаконних дій.",
        "6. Ви можете скасувати встановлення до початку копіювання файлів та видалити програму через засоби Windows. Видалення програми не видаляє обліковий запис.",
        "7. Перед використанням ознайомтеся з Політикою конфіденційності: https://vpn-provider.example/privacy.html."}},
{"ru",new[]{
        "УСЛОВИЯ УСТАНОВКИ И ИСПОЛЬЗОВАНИЯ LannoLor",
        "1. LannoLor — VPN-клиент для Windows. Для создания туннеля приложение использует WireGuard. При установке может быть добавлен официальный WireGuard, если он отсутствует.",
        "2. Для установки необходимы права администратора. Приложение изменяет сетевые настройки при подключении VPN. Подключение выполняется только по вашей команде.",
        "3. Установщик старается сохранить существующие профили и ключи. Создание ярлыка и запуск после установки можно отключить.",
        "4. Для работы нужны интернет, аккаунт LannoLor и действующий доступ по вашему тарифу. Доступность и скорость зависят от сервера и сети.",
        "5. Соблюдайте законы и права других лиц. Не используйте VPN для атак или противоправных действий.",
        "6. До начала копирования файлов установку можно отменить. Приложение можно удалить через Windows. Удаление приложения не удаляет аккаунт.",
        "7. Перед использованием ознакомьтесь с Политикой конфиденциальности: https://vpn-provider.example/privacy.html."}},
{"en",new[]{
        "LannoLor INSTALLATION AND USAGE TERMS",
        "1. LannoLor is a VPN client for Windows that uses WireGuard to create a VPN tunnel. The official WireGuard client may be installed if it is missing.",
        "2. Administrator rights are required. The app changes network settings when connecting to VPN. VPN connects only when you request it.",
        "3. Setup aims to preserve existing VPN profiles and keys. Creating a shortcut and launching the app after installation are optional.",
        "4. Using the service requires internet access, a LannoLor account, and access under your plan. Availability and speed depend on the server and your network.",
        "5. Use the VPN in compliance with applicable law and the rights of others. Do not use it for attacks or unlawful activity.",
        "6. You can cancel setup before file installation begins and uninstall the app using Windows. Uninstalling does not delete your account.",
        "7. Please review the Privacy Policy before use: https://vpn-provider.example/privacy.html."}},
{"pl",new[]{
        "WARUNKI INSTALACJI I KORZYSTANIA Z LannoLor",
        "1. LannoLor to klient VPN dla Windows korzystający z WireGuard. Oficjalny WireGuard może zostać zainstalowany, jeśli go brakuje.",
        "2. Instalacja wymaga uprawnień administratora. Aplikacja zmienia ustawienia sieci podczas łączenia z VPN. Połączenie następuje tylko na Twoje żądanie.",
        "3. Instalator stara się zachować istniejące profile i klucze VPN. Utworzenie skrótu i uruchomienie aplikacji po instalacji są opcjonalne.",
        "4. Wymagane są internet, konto LannoLor i ważny dostęp zgodny z planem. Dostępność i prędkość zależą od serwera i sieci.",
        "5. Korzystaj z VPN zgodnie z prawem oraz prawami innych osób. Nie używaj go do ataków ani działań niezgodnych z prawem.",
        "6. Instalację można anulować przed kopiowaniem plików; aplikację można odinstalować w Windows. Odinstalowanie nie usuwa konta.",
        "7. Zapoznaj się z Polityką prywatności: https://vpn-provider.example/privacy.html."}},
{"nl",new[]{
        "LannoLor INSTALLATIE- EN GEBRUIKSVOORWAARDEN",
        "1. LannoLor is een VPN-client voor Windows die WireGuard gebruikt. De officiële WireGuard-client kan worden geïnstalleerd als die ontbreekt.",
        "2. Beheerdersrechten zijn vereist. De app wijzigt netwerkinstellingen bij het verbinden met VPN. Er wordt alleen op jouw verzoek verbinding gemaakt.",
        "3. De installatie probeert bestaande VPN-profielen en sleutels te behouden. Een snelkoppeling en automatisch starten na installatie zijn optioneel.",
        "4. Je hebt internet, een LannoLor-account en geldige toegang volgens je abonnement nodig. Beschikbaarheid en snelheid hangen af van de server en het netwerk.",
        "5. Gebruik de VPN volgens de toepasselijke wetgeving en respecteer de rechten van anderen. Gebruik de dienst niet voor aanvallen of illegale activiteiten.",
        "6. Je kunt de installatie annuleren voordat bestanden worden geïnstalleerd en de app via Windows verwijderen. Verwijderen sluit je account niet.",
        "7. Lees vóór gebruik het privacybeleid: https://vpn-provider.example/privacy.html."}}};

    /// <summary>
    /// Reduces any input to one of the supported codes, ignoring case, with English as the default.
    /// The comparison is ordinal, so culture rules play no part. Examples: "RU" gives "ru" and "nl"
    /// gives "nl", while "de", "", "en-US" and null each give "en", because only whole-string
    /// matches count.
    /// </summary>
    public static string Normalize(string language)
    {
        // The returned value comes from Codes, not from the argument, so the caller always gets
        // the lowercase spelling that Labels and Clauses are built around.
        foreach (string code in Codes)
            if (string.Equals(code, language, StringComparison.OrdinalIgnoreCase)) return code;
        // This fallback covers null, empty and unsupported codes, and Get and Rules rely on it to
        // always find some text.
        return "en";
    }

    /// <summary>
    /// Turns a language into the position used inside each Labels array. Example: "pl" or "PL"
    /// normalizes to "pl", which sits at position 3, so Get returns the fourth translation. "fr"
    /// normalizes to "en" and maps to 2.
    /// </summary>
    private static int Index(string language)
    {
        // Normalizing first means the equality test below can be exact and case-sensitive.
        string code = Normalize(language);
        // Normalize only returns strings taken from Codes, so this search finds a match. Here ==
        // compares string contents, not references.
        for (int i = 0; i < Codes.Length; i++) if (Codes[i] == code) return i;
        // Position 2 holds "en" in Codes, the same default Normalize uses. The two must stay in
        // step if the order of Codes changes.
        return 2;
    }

    /// <summary>
    /// Returns one label for the given language. The key is checked before the language, so an
    /// unknown key fails even when the language is valid. An unknown language never fails and
    /// yields English. Example: Get("uk", "finish") finds the five-entry array, Index gives 0, and
    /// the Ukrainian word at that position is returned.
    /// </summary>
    public static string Get(string language, string key)
    {
        // Receives the translation array for the key when the lookup below succeeds; it is only
        // read after that check.
        string[] values;
        // A missing key is treated as a programming error and raises ArgumentException carrying
        // the key name, instead of returning null or empty text.
        if (!Labels.TryGetValue(key, out values))
            throw new ArgumentException("Missing localized installer string: " + key);
        // Index always yields a value from 0 to 4, so this read stays in range as long as each
        // array keeps one entry per code.
        return values[Index(language)];
    }

    /// <summary>
    /// Builds the full terms text for a language by joining its heading and clauses. Unsupported
    /// languages get the English terms. For English the result is eight strings separated by seven
    /// blank lines, each separator being two platform line breaks (CR LF twice on Windows).
    /// </summary>
    public static string Rules(string language)
    {
        // Two NewLines in a row leave an empty line between paragraphs. string.Join adds no
        // separator before the first item or after the last, so the text starts with the heading
        // and ends with the final clause.
        return string.Join(Environment.NewLine + Environment.NewLine, Clauses[Normalize(language)]);
    }
}
