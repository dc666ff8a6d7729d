using System;

namespace JALTETOR
{
    /// <summary>
    /// A modal dialog: its texts, and what to do with the button the player picks.
    /// </summary>
    public class UIDialogModal
    {
        /// <summary> The texts of a dialog with an OK and a Cancel button. </summary>
        public class ConfigOkCancel
        {
            public string DialogTitle;
            public string DialogDescription;
            public object[] DialogDescriptionArguments;
            public string DialogOk;
            public string DialogCancel;
        }

        /// <summary> The dialog open now, or null. </summary>
        public static UIDialogModal Current { get; private set; }

        public object Config { get; private set; }

        /// <summary> Called with the index of the button picked (0 confirms); true closes the dialog. </summary>
        public Func<int, bool> OnResponse { get; private set; }

        public Action OnCancel { get; private set; }

        public static UIDialogModal Create<T>(Func<int, bool> onResponse, T config, Action onCancel) where T : class
        {
            Current = new UIDialogModal { Config = config, OnResponse = onResponse, OnCancel = onCancel };
            return Current;
        }
    }
}
