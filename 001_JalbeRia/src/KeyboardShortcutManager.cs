/*
 * Manages built-in keyboard shortcuts and broadcasts shortcut changes through one lazily created
 * shared instance. The constructor fills two tables: default hot keys parsed from fixed strings,
 * and the configuration key for each built-in action. GetBuiltinShortcuts reads the configuration
 * file once, keeps each action's shortcut that the configuration returns, and caches that list
 * until ResetBuiltinShortcuts clears it. The Raise methods invoke their events, and all of them
 * except RaisePromptFilesUpdated then ask the companion app to reload shortcuts or prompts. Two
 * event-argument classes carry the changed action or prompt, the new hot key and the source of the
 * change.
 */
namespace JalbeRia {
    public class InvalidTabStateException : Exception {
        public InvalidTabStateException() { }
        public InvalidTabStateException(string? message) : base(message) { }
        public InvalidTabStateException(string? message, Exception? inner) : base(message, inner) { }
    }
    public class KeyboardShortcutManager {

        #region Singleton Implementation

        // Static Lazy instance to ensure thread safety
        private static readonly Lazy<KeyboardShortcutManager> _instance =
           new Lazy<KeyboardShortcutManager> ( ( ) => {
               return new KeyboardShortcutManager();
           } );

        // Private constructor to prevent external instantiation
        private KeyboardShortcutManager() {
            InitDefaultBuiltInShortcuts();
            InitBuiltinShortcutData();
        }

        // Public property to provide access to the singleton instance
        public static KeyboardShortcutManager Instance {
            get {
                return _instance.Value;
            }
        }

        #endregion

        #region Fields ---------------------------------------------------------------------

        /// <summary>
        /// Null means not loaded yet or cleared by ResetBuiltinShortcuts, and GetBuiltinShortcuts
        /// fills it again on its next call.
        /// </summary>
        private List<BuiltInShortcut>? _builtInShortcuts;

        /// <summary>
        /// Holds only actions whose default string parsed successfully, so a failed parse leaves
        /// that action out instead of storing an empty key.
        /// </summary>
        private Dictionary<BuiltInShortcutAction, PromptHotKey>? _defaultBuiltinShortcuts;
        private Dictionary<BuiltInShortcutAction, string>? _builtinShortcutInfo;

        #endregion

        #region Builtin Shortcuts ---------------------------------------------------------------------

        /// <summary>
        /// Builds a new list on each call, in the dictionary's enumeration order, from the fixed
        /// defaults only; it neither reads the configuration file nor touches the cached list.
        /// </summary>
        public IReadOnlyList<BuiltInShortcut> GetDefaultBuiltInShortcuts() {
            var list = new List<BuiltInShortcut>();
            foreach(var (action, hotKey) in _defaultBuiltinShortcuts!) {
                list.Add(new BuiltInShortcut { HotKey = hotKey, Action = action });
            }
            return list;
        }

        /// <summary>
        /// After this call, the next GetBuiltinShortcuts or IsBuiltInShortcut call reads the
        /// configuration file again.
        /// </summary>
        public void ResetBuiltinShortcuts() {
            _builtInShortcuts = null;
        }

        /// <summary>
        /// Scans the configured list with PromptHotKey.Equals, so the first call may trigger a
        /// configuration read. It returns false when no built-in shortcut is configured.
        /// </summary>
        public bool IsBuiltInShortcut(PromptHotKey shortcutKey) {
            var shortcuts = GetBuiltinShortcuts();
            foreach(var shortcut in shortcuts) {
                if(shortcut.HotKey.Equals(shortcutKey))
                    return true;
            }
            return false;
        }

        public IReadOnlyList<BuiltInShortcut> GetBuiltinShortcuts() {
            // The result is cached until ResetBuiltinShortcuts. There is no locking, so concurrent
            // first calls may each read the file; the list is cached only once it is filled.
            if(_builtInShortcuts == null) {

                var manager = new AppConfigurationManager();
                // The out flag returned by the read is discarded here.
                AppConfiguration configurationData = manager.ReadFromConfigurationFile(out bool _);
                var shortcuts = new List<BuiltInShortcut>();

                // The key table decides which of the seven actions are looked up. An action whose
                // configured shortcut is null is skipped, so the list can be shorter than seven.
                foreach(var builtin in _builtinShortcutInfo!) {
                    var builtinShortcut = configurationData.GetBuiltInShortcut(builtin.Key);
                    if(builtinShortcut != null) {
                        shortcuts.Add(builtinShortcut);
                    }
                }
                _builtInShortcuts = shortcuts;

            }
            return _builtInShortcuts;
        }

        #endregion

        #region Shortcut Updates ---------------------------------------------------------------------

        /// <summary>
        /// Occurs when a launch keyboard shortcut is updated
        /// </summary>
        public event EventHandler<BuiltInShortcutUpdatedEventArgs>? BuiltInShortcutUpdated;

        /// <summary>
        /// Handlers run synchronously before the companion reload request, so an exception thrown
        /// by a handler stops the request from being sent.
        /// </summary>
        public void RaiseBuiltInShortcutUpdated(
            KeyboardShortcutUpdateNotificationSource source, BuiltInShortcutAction type, PromptHotKey newHotKey) {
            BuiltInShortcutUpdated?.Invoke(this, new BuiltInShortcutUpdatedEventArgs(source, type, newHotKey));
            CompanionAppHelpers.RequestCompanionToReloadBuiltinShortcuts();
        }
        /// <summary>
        /// Occurs when a prompt keyboard shortcut is updated
        /// </summary>
        public event EventHandler<PromptShortcutUpdatedEventArgs>? PromptShortcutUpdated;
        /// <summary>
        /// Occurs when a batch of launch keyboard shortcuts has been updated
        /// </summary>
        public event EventHandler? BuiltInShortcutBatchUpdated;

        /// <summary>
        /// The source argument is not passed on: handlers receive EventArgs.Empty.
        /// </summary>
        public void RaiseBuiltInShortcutBatchUpdated(
            KeyboardShortcutUpdateNotificationSource source) {
            BuiltInShortcutBatchUpdated?.Invoke(this, EventArgs.Empty);
            CompanionAppHelpers.RequestCompanionToReloadBuiltinShortcuts();
        }

        public void RaisePromptShortcutUpdated(
            KeyboardShortcutUpdateNotificationSource source,
            string promptPath, PromptHotKey newHotKey, 
            PredefinedPromptShortcutAction newAction,
            KeyboardShortcutUpdateScope scope) {
            PromptShortcutUpdated?.Invoke(this,
                new PromptShortcutUpdatedEventArgs(source, promptPath, newHotKey, newAction, scope));
            CompanionAppHelpers.RequestCompanionToReloadPrompts();
        }

        /// <summary>
        /// Occurs when the list of prompt files is updated
        /// </summary>
        public event EventHandler? PromptFilesUpdated;

        /// <summary>
        /// Unlike the other Raise methods, this one sends no request to the companion app.
        /// </summary>
        public void RaisePromptFilesUpdated() {
            PromptFilesUpdated?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Private Members ---------------------------------------------------------------------

        /// <summary>
        /// Example: "Ctrl+Shift+F12" becomes the TransferOnly default. The same out variable is
        /// reused for each parse, and a dictionary entry is written only when its parse succeeds.
        /// </summary>
        private void InitDefaultBuiltInShortcuts() {
            _defaultBuiltinShortcuts = new Dictionary<BuiltInShortcutAction, PromptHotKey>();
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Shift+F12",out var key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.TransferOnly] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Shift+WinKey+F12", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.GetResponse] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Alt+Shift+F12", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.PasteResponse] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Shift+F11", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.TransferOnlyAdhoc] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Shift+WinKey+F11", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.GetResponseAdhoc] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Alt+Shift+F11", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.PasteResponseAdhoc] = key;
            if(PromptHotKey.TryLoadFromPersistableString("Ctrl+Shift+F10", out key))
                _defaultBuiltinShortcuts[BuiltInShortcutAction.ShowQuickRunMenu] = key;
        }

        /// <summary>
        /// Maps each of the seven built-in actions to the configuration key that stores its
        /// shortcut. This table also fixes which actions GetBuiltinShortcuts looks up.
        /// </summary>
        private void InitBuiltinShortcutData() {
            _builtinShortcutInfo = new Dictionary<BuiltInShortcutAction, string> {
                { BuiltInShortcutAction.TransferOnly, "shortcut-transfer" },
                { BuiltInShortcutAction.GetResponse, "shortcut-get-response" },
                { BuiltInShortcutAction.PasteResponse, "shortcut-paste-response" },
                { BuiltInShortcutAction.TransferOnlyAdhoc, "shortcut-transfer-adhoc" },
                { BuiltInShortcutAction.GetResponseAdhoc, "shortcut-get-response-adhoc" },
                { BuiltInShortcutAction.PasteResponseAdhoc, "shortcut-paste-response-adhoc" },
                { BuiltInShortcutAction.ShowQuickRunMenu, "shortcut-quick-run-menu" },
            };
        }

        /// <summary>
        /// The configuration key that keeps the built-in shortcut of the action.
        /// </summary>
        internal string GetBuiltInShortcutConfigurationKey(BuiltInShortcutAction action) {
            // The dictionary indexer throws KeyNotFoundException for an action that is not in the
            // table.
            return _builtinShortcutInfo![action];
        }
        #endregion

    }

    /// <summary>
    /// Payload of BuiltInShortcutUpdated: the action whose shortcut changed, its new hot key and
    /// where the change came from.
    /// </summary>
    public class BuiltInShortcutUpdatedEventArgs : EventArgs {
        public BuiltInShortcutAction Type { get; }

        public PromptHotKey NewHotKey { get; }

        public KeyboardShortcutUpdateNotificationSource Source { get; }

        public BuiltInShortcutUpdatedEventArgs(KeyboardShortcutUpdateNotificationSource source,
            BuiltInShortcutAction type, PromptHotKey newHotKey) {
            Source = source;
            Type = type;
            NewHotKey = newHotKey;
        }
    }

    /// <summary>
    /// Payload of PromptShortcutUpdated, which identifies the prompt by its path together with the
    /// new hot key, action and update scope.
    /// </summary>
    public class PromptShortcutUpdatedEventArgs : EventArgs {
        public string PromptPath { get; }
        public PromptHotKey NewHotKey { get; }
        public PredefinedPromptShortcutAction NewAction { get; }
        public KeyboardShortcutUpdateNotificationSource Source { get; }
        public KeyboardShortcutUpdateScope Scope { get; }
        public PromptShortcutUpdatedEventArgs(
            KeyboardShortcutUpdateNotificationSource source,
            string promptPath, PromptHotKey newHotKey,
            PredefinedPromptShortcutAction newAction,
            KeyboardShortcutUpdateScope scope) {
            Source = source;
            PromptPath = promptPath;
            NewHotKey = newHotKey;
            NewAction = newAction;
            Scope = scope;
        }
    }

}
