/*
 * Keeps the viewer's settings in memory and copies every change into one of two stores: an INI
 * document beside the executable, or a per-user registry key whose default value may point to an
 * INI file instead. Load picks the store, then a reader goes through each known key. Recognised
 * text is parsed straight into a field, while missing or unrecognised values go through the public
 * property setters, which write the default back. Registry writes happen at once, but INI writes
 * only change the in-memory document until Save or a section generator saves it. The constructor
 * fills every field with defaults, and Load must run before any setter is used.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace guViewerEx {
    /// <summary>
    /// Each setting exists as a private field, a key-name constant and a default constant. When a
    /// setting is added, SetAllDefault, both Generate methods, both readers, the setter and the
    /// matching ValueToString overload must all agree on that triple.
    /// </summary>
    internal class SettingsEx {
        /// <summary>
        /// Путь до настроек в реестре пользователя.
        /// </summary>
        private const string RegistryPath = @"Software\SolbeTor\guViewerEx";
        // ключи для файла
        /// <summary>
        /// Название секции <c>Root</c>.
        /// </summary>
        private const string section_root = "Root";
        /// <summary>
        /// Ключ, отвечающий за регистрацию ассоциаций для файлов новеллы.
        /// </summary>
        private const string key_associations = "AssociateWithCG";
        /// <summary>
        /// Ключ, отвечающий за отображение сообщения об ассоциациях.
        /// </summary>
        private const string key_msgassoc = "MessageAssociations";
        /// <summary>
        /// Ключ, отвечающий за проверку обновлений.
        /// </summary>
        private const string key_updates = "CheckUpdates";
        /// <summary>
        /// Ключ, отвечающий за время последнего предложения обновиться.
        /// </summary>
        private const string key_lastupdate = "LastUpdate";
        /// <summary>
        /// Название секции <c>Viewer</c>.
        /// </summary>
        private const string section_viewer = "Viewer";
        /// <summary>
        /// Ключ, отвечающий за путь до внешней папки.
        /// </summary>
        private const string key_lastpath = "OuterPath";
        /// <summary>
        /// Ключ, отвечающий за путь до внутреннего скрипта.
        /// </summary>
        private const string key_innerpath = "InnerPath";
        /// <summary>
        /// Ключ, отвечающий за положение меню.
        /// </summary>
        private const string key_menu = "MenuPosition";
        /// <summary>
        /// Ключ, отвечающий за зазрешение открывать меню.
        /// </summary>
        private const string key_lock = "MenuLock";
        /// <summary>
        /// Ключ, отвечающий за выведение номера страницы.
        /// </summary>
        private const string key_label = "ShowPageName";
        /// <summary>
        /// Ключ, отвечающий за выбранный цвет фона.
        /// </summary>
        private const string key_bgcolor = "Background";
        /// <summary>
        /// Ключ, отвечающий за режим масштабирования.
        /// </summary>
        private const string key_scale = "Scale";
        /// <summary>
        /// Ключ, отвечающий за угол поворота изображения.
        /// </summary>
        private const string key_angle = "Angle";

        // начальные настройки
        /// <summary>
        /// Путь по умолчанию до внешней папки.
        /// </summary>
        private const string DEF_LASTPATH = "";
        /// <summary>
        /// Путь по умолчанию до внутреннего файла.
        /// </summary>
        private const string DEF_INNERPATH = "";
        /// <summary>
        /// Ассоциирование (по умолчанию) включено.
        /// </summary>
        private const bool DEF_ASSOC = true;
        /// <summary>
        /// Сообщение об ассоциациях (по умолчанию) включено.
        /// </summary>
        private const bool DEF_MSGASSOC = true;
        /// <summary>
        /// Проверка обновлений (по умолчанию) включена.
        /// </summary>
        private const bool DEF_UPDATES = true;
        /// <summary>
        /// Меню (по умолчанию) выводится снизу.
        /// </summary>
        private const MenuPositions DEF_MENUPOS = MenuPositions.Bottom;
        /// <summary>
        /// Меню (по умолчанию) закрывается после выбора.
        /// </summary>
        private const bool DEF_LOCK = false;
        /// <summary>
        /// Масштабирование (по умолчанию) нормальное.
        /// </summary>
        private const ScaleMode DEF_SCALE = ScaleMode.Normal;
        /// <summary>
        /// Угол поворота (по умолчанию) нулевой.
        /// </summary>
        private const int DEF_ANGLE = 0;
        /// <summary>
        /// Вывод номера страницы (по умолчанию) выключен.
        /// </summary>
        private const bool DEF_LABEL = false;

        /// <summary>
        /// Источник загруженных настроек.
        /// </summary>
        private SettingsSource source;
        /// <summary>
        /// Объект настроек INI (при записи в INI и при чтении со всех).
        /// </summary>
        private Nini.Ini.IniDocument ini;

        /// <summary>
        /// Полный путь до исполняемого файла программы.
        /// </summary>
        private string path_exe;
        /// <summary>
        /// Полный путь до настроек (файлы и реестр).
        /// </summary>
        private string path;

        /// <summary>
        /// Последняя открытая внешняя папка с ресурсами (не файл).
        /// </summary>
        private string lastPath;
        /// <summary>
        /// Последний открытый внутренний файл с ресурсами (явно указанием полного пути).
        /// </summary>
        private string innerPath;

        /// <summary>
        /// Флаг, разрешающий ассоциировать файлы новеллы с программой.
        /// </summary>
        private bool assocFiles;
        /// <summary>
        /// Флаг, разрешающий выводить предупреждения о новых ассоциах.
        /// </summary>
        private bool msgAssoc;
        /// <summary>
        /// Флаг, разрешающий проверять обновления.
        /// </summary>
        private bool checkUpdates;
        /// <summary>
        /// Дата последнего предложения обновить программу.
        /// </summary>
        private DateTime lastUpdate = DateTime.Today;
        /// <summary>
        /// Запасная дата, берется в случае ошибки считывания.
        /// </summary>
        private readonly DateTime DEF_LASTUPDATE = new DateTime(2000, 01, 01);

        /// <summary>
        /// Расположение меню при просмотре картинки. 
        /// Возможны варианты: <c>Top</c> и <c>Bottom</c> (по умолчанию).
        /// </summary>
        private MenuPositions menuPos;
        /// <summary>
        /// Флаг, блокирующий закрытие меню при выборе.
        /// </summary>
        private bool menuLock;
        /// <summary>
        /// Выбранный цвет фона при просмотре.
        /// По умолчанию серый цвет.
        /// </summary>
        private Color bgColor;
        /// <summary>
        /// Выбранный режим масштабирования картинки.
        /// По умолчанию: <c>Normal</c>.
        /// </summary>
        private ScaleMode scale;
        /// <summary>
        /// Ручное масштабирование картинки. 
        /// Используется только при выборе соответствующего пункта масштабирования.
        /// </summary>
        private int scale_int;
        /// <summary>
        /// Вертикальный угол поворота картинки.
        /// </summary>
        private int angle;
        /// <summary>
        /// Флаг, включающий вывод номера страницы.
        /// </summary>
        private bool label;

        /// <summary>
        /// Цвет фона по умолчанию.
        /// </summary>
        private Color DEF_BGCOLOR = Color.Gray;

        /// <summary>
        /// Путь до exe-файла (для регистрации ассоциаций).
        /// </summary>
        public string ExePath {
            // Captured once in the constructor from Application.ExecutablePath, so it is the full
            // path of the running executable, including the file name.
            get { return path_exe; }
        }
        /// <summary>
        /// Первый ли это запуск программы.
        /// </summary>
        bool first_start = false;
        /// <summary>
        /// True when the INI Root section had to be generated, or when the association,
        /// association-message or update-check key was missing in either store. Missing last-update
        /// or viewer keys never set it.
        /// </summary>
        public bool FirstStart {
            get { return first_start; }
        }
        /// <summary>
        /// Последний открытый внешний путь.
        /// </summary>
        public string LastPath {
            get { return lastPath; }
            // Every setter follows this pattern: store the field, then write the value's text form
            // under its key in the chosen store. An INI write only changes the in-memory document
            // until Save runs. A registry write opens the key writable, sets a string value and
            // closes the key straight away.
            set {
                lastPath = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_lastpath, value);
                } else {
                    // The key exists by this point because FromRegistry creates it when absent,
                    // and it is reopened writable on every call.
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_lastpath, lastPath);
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Последний открытый внутренний путь с указанием файла.
        /// </summary>
        public string InnerPath {
            get { return innerPath; }
            set {
                innerPath = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_innerpath, value);
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_innerpath, innerPath);
                    rk.Close();
                }
            }
        }

        /// <summary>
        /// Флаг, разрешающий ассоциировать файлы новеллы с программой.
        /// </summary>
        public bool AssociateCG {
            get { return assocFiles; }
            set {
                assocFiles = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_root].Set(key_associations, ValueToString(assocFiles));
                } else if (source == SettingsSource.Registry) {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_associations, ValueToString(assocFiles));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Флаг, разрешающий выводить предупреждения о новых ассоциах.
        /// </summary>
        public bool MessageAssociations {
            get { return msgAssoc; }
            set {
                msgAssoc = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_root].Set(key_msgassoc, ValueToString(msgAssoc));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_msgassoc, ValueToString(msgAssoc));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Флаг, разрешающий проверять обновления.
        /// </summary>
        public bool CheckUpdates {
            get { return checkUpdates; }
            set {
                checkUpdates = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_root].Set(key_updates, ValueToString(checkUpdates));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_updates, ValueToString(checkUpdates));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Дата последнего предложения обновить программу.
        /// </summary>
        public DateTime LastUpdate {
            // The field initializer sets today's date, but the constructor's SetAllDefault
            // replaces it with the fallback date before any read.
            get { return lastUpdate; }
            set {
                lastUpdate = value;
                if (source == SettingsSource.INI) {
                    // Stored in the "d" format, the current culture's short date, which
                    // SetLastUpdate parses back with DateTime.TryParse under the same culture.
                    ini.Sections[section_root].Set(key_lastupdate, ValueToString(lastUpdate));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_lastupdate, ValueToString(lastUpdate));
                    rk.Close();
                }
            }
        }

        /// <summary>
        /// Расположение меню при просмотре картинки.
        /// Возможны варианты: <c>Top</c> и <c>Bottom</c> (по умолчанию).
        /// </summary>
        public MenuPositions MenuPosition {
            get { return menuPos; }
            set {
                menuPos = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_menu, ValueToString(menuPos));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_menu, ValueToString(menuPos));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Флаг, открепляющий меню при выборе.
        /// </summary>
        public bool MenuLock {
            get { return menuLock; }
            set {
                menuLock = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_lock, ValueToString(menuLock));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_lock, ValueToString(menuLock));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Выбранный цвет фона при просмотре.
        /// По умолчанию серый цвет.
        /// </summary>
        public Color BackgroundColor {
            get { return bgColor; }
            set {
                bgColor = value;
                if (source == SettingsSource.INI) {
                    // ValueToString(Color) names only black, grey and white, the three colours
                    // SetBgColor reads back.
                    ini.Sections[section_viewer].Set(key_bgcolor, ValueToString(bgColor));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_bgcolor, ValueToString(bgColor));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Выбранный режим масштабирования картинки.
        /// По умолчанию: <c>Normal</c>.
        /// </summary>
        public ScaleMode Scale {
            get { return scale; }
            set {
                // User cannot be stored by name, because its real content is the percentage.
                // Assigning User here stores Normal instead, and only ScaleInt switches the mode
                // to User.
                if (value == ScaleMode.User) scale = ScaleMode.Normal; else scale = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_scale, ValueToString(scale));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_scale, ValueToString(scale));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Ручное масштабирование картинки.
        /// Используется только при выборе соответствующего пункта масштабирования.
        /// </summary>
        public int ScaleInt {
            get { return scale_int; }
            set {
                scale_int = value;
                // Writing a percentage implies manual mode, so the mode changes together with the
                // number.
                scale = ScaleMode.User;
                if (source == SettingsSource.INI) {
                    // Manual scale shares the Scale key with the named modes and is recognised by
                    // a trailing percent sign. For example, 150 is stored as "150%", which
                    // SetScale turns back into 150 and User.
                    ini.Sections[section_viewer].Set(key_scale, ValueToString(scale_int) + "%");
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_scale, ValueToString(scale_int) + "%");
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Вертикальный угол поворота картинки.
        /// </summary>
        public int Angle {
            // Any integer is stored as given; the value is not normalised to a range here.
            get { return angle; }
            set {
                angle = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_angle, ValueToString(angle));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_angle, ValueToString(angle));
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// Флаг, включающий вывод номера страницы.
        /// </summary>
        public bool ShowLabel {
            get { return label; }
            set {
                label = value;
                if (source == SettingsSource.INI) {
                    ini.Sections[section_viewer].Set(key_label, ValueToString(label));
                } else {
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                    rk.SetValue(key_label, ValueToString(label));
                    rk.Close();
                }
            }
        }

        #region Setting .ini

        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetAssociateCG(string value) {
            // Accepts Yes, yes or 1 and No, no or 0 by setting only the field, since the stored
            // text is already valid. Any other text, such as "true", goes through the property, so
            // the default Yes is written back over it.
            switch (value) {
                case "Yes": case "yes": case "1": assocFiles = true; break;
                case "No": case "no": case "0": assocFiles = false; break;
                default: AssociateCG = true; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetMessageAssoc(string value) {
            // Parses the same way as SetAssociateCG; unrecognised text is replaced by Yes in
            // storage.
            switch (value) {
                case "Yes": case "yes": case "1": msgAssoc = true; break;
                case "No": case "no": case "0": msgAssoc = false; break;
                default: MessageAssociations = true; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetCheckUpdates(string value) {
            // Parses the same way as SetAssociateCG; unrecognised text is replaced by Yes in
            // storage.
            switch (value) {
                case "Yes": case "yes": case "1": checkUpdates = true; break;
                case "No": case "no": case "0": checkUpdates = false; break;
                default: CheckUpdates = true; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetLastUpdate(string value) {
            // TryParse writes straight into lastUpdate. On failure, the fallback date is set only
            // in memory and the stored text is left unchanged.
            if (!DateTime.TryParse(value, out lastUpdate)) lastUpdate = DEF_LASTUPDATE;
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetMenuPosition(string value) {
            // Matching is case-sensitive against the names MenuPositions.ToString produces.
            // Anything else, for example "bottom", is rewritten as Bottom.
            switch (value) {
                case "Bottom": menuPos = MenuPositions.Bottom; break;
                case "Top": menuPos = MenuPositions.Top; break;
                default: MenuPosition = MenuPositions.Bottom; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetMenuLock(string value) {
            // Unrecognised text falls back to No (menu closes after a choice) and is written back,
            // unlike the root flags, whose fallback is Yes.
            switch (value) {
                case "Yes": case "yes": case "1": menuLock = true; break;
                case "No": case "no": case "0": menuLock = false; break;
                default: MenuLock = false; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetBgColor(string value) {
            // Only the three names ValueToString(Color) can produce are recognised. Anything else
            // is replaced by the grey default in storage.
            switch (value) {
                case "Black": bgColor = Color.Black; break;
                case "Gray": bgColor = Color.Gray; break;
                case "White": bgColor = Color.White; break;
                default: BackgroundColor = DEF_BGCOLOR; break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetScale(string value) {
            // The named modes match ScaleMode member names exactly. User is never stored by name,
            // so it falls to the default branch.
            switch (value) {
                case "Normal": scale = ScaleMode.Normal; break;
                case "Width": scale = ScaleMode.Width; break;
                case "Height": scale = ScaleMode.Height; break;
                case "Screen": scale = ScaleMode.Screen; break;
                default:
                    // Text ending in % is a manual scale: "150%" gives scale_int 150 and mode
                    // User. The Length check keeps Substring from being called on an empty string.
                    if (value.Length > 0 && value.Substring(value.Length - 1, 1) == "%") {
                        // If the number does not parse, for example "abc%", scale_int becomes 0,
                        // the mode keeps its earlier value, and nothing is written back.
                        if (int.TryParse(value.Substring(0, value.Length - 1), out scale_int))
                            scale = ScaleMode.User;
                        else
                            scale_int = 0;
                    }
                    else {
                        // Any other text, including an empty string, is replaced by Normal in
                        // storage.
                        Scale = ScaleMode.Normal;
                    }
                    break;
            }
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetAngle(string value) {
            // TryParse writes into angle directly. On failure the property stores 0, so the
            // unreadable text is overwritten; any integer is accepted as is.
            if (!int.TryParse(value, out angle)) Angle = 0;
        }
        /// <summary>
        /// Выставление поля по строке.
        /// </summary>
        private void SetShowLabel(string value) {
            // Unrecognised text falls back to No and is written back.
            switch (value) {
                case "Yes": case "yes": case "1": label = true; break;
                case "No": case "no": case "0": label = false; break;
                default: ShowLabel = false; break;
            }
        }

        #endregion

        #region Value to string

        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(MenuPositions value) {
            // Gives the enum member name, which SetMenuPosition matches exactly.
            return value.ToString();
        }
        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(Color value) {
            // Maps only the three supported colours to the names SetBgColor reads; any other
            // colour yields null.
            if (value == Color.Black) return "Black";
            if (value == Color.Gray) return "Gray";
            if (value == Color.White) return "White";
            return null;
        }
        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(ScaleMode value) {
            // Gives the enum member name. The Scale setter never passes User here, because it maps
            // User to Normal first.
            return value.ToString();
        }
        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(int value) {
            // Integer text in the current culture, read back with int.TryParse.
            return value.ToString();
        }
        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(bool value) {
            // Yes or No, both of which every flag parser accepts.
            if (value) return "Yes"; else return "No";
        }
        /// <summary>
        /// Выставление строки по полю.
        /// </summary>
        private string ValueToString(DateTime value) {
            // The "d" standard format follows the user's regional short-date pattern, so the
            // stored text depends on those settings.
            return value.ToString("d");
        }

        #endregion

        /// <summary>
        /// Выставление всех полей в значения по умолчанию.
        /// </summary>
        private void SetAllDefault() {
            // Assigns fields only and writes to no store, so it can run before Load has chosen
            // one. GenerateRoot and GenerateViewer write these same defaults, so memory and a
            // freshly generated section agree.
            lastPath = DEF_LASTPATH;
            innerPath = DEF_INNERPATH;
            assocFiles = DEF_ASSOC;
            msgAssoc = DEF_MSGASSOC;
            checkUpdates = DEF_UPDATES;
            lastUpdate = DEF_LASTUPDATE;
            menuPos = DEF_MENUPOS;
            menuLock = DEF_LOCK;
            bgColor = DEF_BGCOLOR;
            scale = DEF_SCALE;
            angle = DEF_ANGLE;
            label = DEF_LABEL;
        }

        #region Generating file

        /// <summary>
        /// Генерирует секцию <c>Root</c> с дефолтными параметрами (для ini-файла).
        /// </summary>
        private void GenerateRoot() {
            // Adds Root with every default and saves the whole document at once. Fields are not
            // touched, because they already hold these defaults from SetAllDefault.
            ini.Sections.Add(new Nini.Ini.IniSection(section_root));
            ini.Sections[section_root].Set(key_associations, ValueToString(DEF_ASSOC));
            ini.Sections[section_root].Set(key_msgassoc, ValueToString(DEF_MSGASSOC));
            ini.Sections[section_root].Set(key_updates, ValueToString(DEF_UPDATES));
            ini.Sections[section_root].Set(key_lastupdate, ValueToString(DEF_LASTUPDATE));
            ini.Save(path);
            // A missing Root section is treated as the program's first start.
            first_start = true;
        }

        /// <summary>
        /// Генерирует секцию <c>Viewer</c> с дефолтными параметрами (для ini-файла).
        /// </summary>
        private void GenerateViewer() {
            // Adds Viewer with every default and saves at once. Unlike GenerateRoot, it does not
            // mark a first start.
            ini.Sections.Add(new Nini.Ini.IniSection(section_viewer));
            ini.Sections[section_viewer].Set(key_lastpath, DEF_LASTPATH);
            ini.Sections[section_viewer].Set(key_innerpath, DEF_INNERPATH);
            ini.Sections[section_viewer].Set(key_menu, ValueToString(DEF_MENUPOS));
            ini.Sections[section_viewer].Set(key_lock, ValueToString(DEF_LOCK));
            ini.Sections[section_viewer].Set(key_bgcolor, ValueToString(DEF_BGCOLOR));
            ini.Sections[section_viewer].Set(key_scale, ValueToString(DEF_SCALE));
            ini.Sections[section_viewer].Set(key_angle, ValueToString(DEF_ANGLE));
            ini.Sections[section_viewer].Set(key_label, ValueToString(DEF_LABEL));
            ini.Save(path);
        }

        #endregion

        #region Reading

        /// <summary>
        /// Выставление полей в ini-настройках.
        /// </summary>
        /// <param name="new_path">Новый путь до файла, если передается <c>null</c>, то путь тот же само же.</param>
        /// <remarks>
        /// При этом путь <c>path</c> <b>обязателен</b>, равно как и ключ <c>ini</c>.
        /// </remarks>
        private void FromINI(string new_path) {
            // A non-null path replaces the document and records the path for Save and the
            // generators. Null rereads the document already held.
            if(new_path != null) {
                ini = new Nini.Ini.IniDocument(new_path);
                path = new_path;
            }

            // An absent section (null) is generated whole with defaults, while a missing key
            // inside an existing section is filled in through its setter.
            Nini.Ini.IniSection section = ini.Sections[section_root];
            if(section != null) {
                // ассоциирование
                if(section.Contains(key_associations))
                    SetAssociateCG(section.GetValue(key_associations));
                else {
                    // Writing through the property adds the key to the in-memory document; it
                    // reaches the file only when Save runs.
                    AssociateCG = true;
                    first_start = true;
                }

                // показ ассоциаций
                if(section.Contains(key_msgassoc))
                    SetMessageAssoc(section.GetValue(key_msgassoc));
                else {
                    MessageAssociations = true;
                    first_start = true;
                }

                // проверять ли обновления
                if(section.Contains(key_updates))
                    SetCheckUpdates(section.GetValue(key_updates));
                else {
                    CheckUpdates = true;
                    first_start = true;
                }

                // когда проверялось последний раз
                if(section.Contains(key_lastupdate))
                    SetLastUpdate(section.GetValue(key_lastupdate));
                else
                    LastUpdate = DEF_LASTUPDATE;
            } else {
                // генерируется новая секция
                GenerateRoot();
            }

            section = ini.Sections[section_viewer];
            // Viewer keys follow the same rule. A missing inner path is set only in the field and
            // is not added to the document, unlike every other missing key.
            if(section != null) {
                // выставление пути
                if(section.Contains(key_lastpath))
                    lastPath = section.GetValue(key_lastpath);
                else
                    LastPath = DEF_LASTPATH;

                // выставление пути
                if(section.Contains(key_innerpath))
                    innerPath = section.GetValue(key_innerpath);
                else
                    innerPath = DEF_INNERPATH;

                // положение меню
                if(section.Contains(key_menu))
                    SetMenuPosition(section.GetValue(key_menu));
                else
                    MenuPosition = DEF_MENUPOS;

                // закрывать ли меню после выбора
                if(section.Contains(key_lock))
                    SetMenuLock(section.GetValue(key_lock));
                else
                    MenuLock = DEF_LOCK;

                // цвет фона при просмотре
                if(section.Contains(key_bgcolor))
                    SetBgColor(section.GetValue(key_bgcolor));
                else
                    BackgroundColor = DEF_BGCOLOR;

                // режим масштабирования
                if(section.Contains(key_scale))
                    SetScale(section.GetValue(key_scale));
                else
                    Scale = DEF_SCALE;

                // угол поворота
                if(section.Contains(key_angle))
                    SetAngle(section.GetValue(key_angle));
                else
                    Angle = DEF_ANGLE;

                // выводить ли номер страницы
                if(section.Contains(key_label))
                    SetShowLabel(section.GetValue(key_label));
                else
                    ShowLabel = DEF_LABEL;
            } else {
                // Generating the section saves the file immediately, before any Save call.
                GenerateViewer();
            }
        }

        /// <summary>
        /// Инициализация настроек из реестра.
        /// </summary>
        private void FromRegistry() {
            string value;

            // The key is opened writable so that later setters can fill in defaults for missing
            // values.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
            if(rk == null) {
                // A freshly created key has no values, so every read below returns null. Each
                // setting is then written with its default, and first_start becomes true.
                rk = Registry.CurrentUser.CreateSubKey(RegistryPath);
            } else {
                // все ли в порядке с главным ключом
                value = (string)rk.GetValue("");
                // The key's unnamed default value may hold the path of an INI file. If that file
                // exists, settings come from it and the registry values below are not read.
                if(value != null) {
                    FileInfo fi = new FileInfo(value);
                    if(fi.Exists) {
                        // From here on, setters write into that INI document, and Save persists it
                        // to the path read from the registry.
                        source = SettingsSource.INI;
                        FromINI(value);
                        rk.Close();
                        return;
                    }
                }
            }

            // ассоциирование
            value = (string)rk.GetValue(key_associations);
            // Values are cast to string to match the string values the setters write; an absent
            // value reads as null.
            if(value != null) {
                SetAssociateCG(value);
            } else {
                AssociateCG = DEF_ASSOC;
                first_start = true;
            }

            // показ ассоциаций
            value = (string)rk.GetValue(key_msgassoc);
            if(value != null) {
                SetMessageAssoc(value);
            } else {
                MessageAssociations = DEF_MSGASSOC;
                first_start = true;
            }

            // проверять ли обновления
            value = (string)rk.GetValue(key_updates);
            if(value != null) {
                SetCheckUpdates(value);
            } else {
                CheckUpdates = DEF_UPDATES;
                first_start = true;
            }

            // когда проверялось последний раз
            value = (string)rk.GetValue(key_lastupdate);
            if(value != null)
                SetLastUpdate(value);
            else
                LastUpdate = DEF_LASTUPDATE;

            // выставление пути
            value = (string)rk.GetValue(key_lastpath);
            if(value != null)
                lastPath = value;
            else
                LastPath = DEF_LASTPATH;

            // выставление пути
            value = (string)rk.GetValue(key_innerpath);
            // As in FromINI, a missing inner path is set in memory only and not written to the
            // key.
            if(value != null)
                innerPath = value;
            else
                innerPath = DEF_INNERPATH;

            // положение меню
            value = (string)rk.GetValue(key_menu);
            if(value != null)
                SetMenuPosition(value);
            else
                MenuPosition = DEF_MENUPOS;

            // закрывать ли меню после выбора
            value = (string)rk.GetValue(key_lock);
            if(value != null)
                SetMenuLock(value);
            else
                MenuLock = DEF_LOCK;

            // цвет фона при просмотре
            value = (string)rk.GetValue(key_bgcolor);
            if(value != null)
                SetBgColor(value);
            else
                BackgroundColor = DEF_BGCOLOR;

            // режим масштабирования
            value = (string)rk.GetValue(key_scale);
            // Uses the same parser as the INI reader, so a stored percentage such as "150%"
            // restores manual scale.
            if(value != null)
                SetScale(value);
            else
                Scale = DEF_SCALE;

            // угол поворота
            value = (string)rk.GetValue(key_angle);
            if(value != null)
                SetAngle(value);
            else
                Angle = DEF_ANGLE;

            // выводить ли номер страницы
            value = (string)rk.GetValue(key_label);
            if(value != null)
                SetShowLabel(value);
            else
                ShowLabel = DEF_LABEL;

            // Closes the handle opened at the start; the setters used above opened and closed
            // their own handles.
            rk.Close();
        }

        #endregion
        
        /// <summary>
        /// Конструктор класса настроек программы. 
        /// Не имеет параметров, т.к. все выставляется в режиме по умолчанию 
        /// (выполняется при первом запуске), либо из файлов настроек.
        /// </summary>
        public SettingsEx() {
            // Defaults come first, so any setting the readers skip still holds a valid value.
            SetAllDefault();
            path_exe = Application.ExecutablePath;
        }

        /// <summary>
        /// Загружает конфигурацию из файла рядом с программой.
        /// Если файл отсутствует, то использует реестр.
        /// </summary>
        public void Load() {
            // The INI file beside the executable takes priority. The registry, and any INI file
            // its default value points to, is used only when this file is absent.
            FileInfo fi = new FileInfo(ToolsEx.ExeDirectory + @"\" + Constants.INIfile);
            if(fi.Exists) {
                // Source is set before reading, so setters that fill in missing keys write into
                // this document rather than the registry.
                source = SettingsSource.INI;
                FromINI(fi.FullName);
            } else {
                source = SettingsSource.Registry;
                FromRegistry();
            }
        }
        /// <summary>
        /// Сохраняет настройки только при использовании INI-файла.
        /// </summary>
        public void Save() {
            // In registry mode each setter has already written its value, so nothing is left to
            // flush. INI changes exist only in memory until this call.
            if(source == SettingsSource.INI) {
                ini.Save(path);
            }
        }
    }
}
