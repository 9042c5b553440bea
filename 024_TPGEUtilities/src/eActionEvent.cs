using System;

namespace TPGEUtilities
{
    /// <summary>
    /// None is 0, so an unset value reads as a failed property rather than as any change.
    /// </summary>
    public enum eActionEvent
    {
        /// <summary>
        /// No Action Applied - Failed Property
        /// </summary>
        None = 0,
        /// <summary>
        /// Parameter Changed via Code - no User Intervention
        /// </summary>
        Programatic = 1,
        /// <summary>
        /// Event based on direct user interaction
        /// </summary>
        ByUser = 2,
        // the screens' names
        Action, Action_UponDataChange, Action_UponForcedExecute, Cancel, CHANGE, COMMIT, Changed, ControlValueChanged,
        DataChange, Destroy, Edit, NotUsed, SEEK_TO_ONE, SEEKED_TO_ONE, ValueChanged, master, slave,
        // a user's edit, the program's own setting and no action share the values above
        User = ByUser, System = Programatic, NoAction = None,
        // the front end's names
        AddMessage = slave + 1, AuthorizeOnlyForRefreshPages, AuthorizeRefreshPages, BtnCancel, CREATEREBRODCAST, ChgValue, Click, ClosingForm,
        CollectionIDOnSelect, Completed, Configured, CopyToControl, CopyToSoftkey, DB_Update, DELETE, Data, DoubleClick, DynamicUpdate,
        EVNTELIGIBLEALL, EVNTELIGIBLECURRENT, EVNTELIGIBLEOTHERS, ExtendedSSREvent, ForceRefresh, INMMSET, LoadMessage, LoadingScenario,
        Local, Locked, MODE_A_REPLY_TO_MODE_C, MODE_C_REPLY_TO_MODE_A, NoRefresh, NoTableUpdate, OnLoad, OtherCase, PressEvent,
        ReadCheckAndExecute, ReadFactory, ReadLast, Refresh, RefreshControlValueOnly, RefreshPagesOnly, RefreshSplitCollData,
        RefreshSplitCollPages, RefreshSplitCollectionButtonOptionsInPages, RefreshSplittedCollection, RefreshUserInterface_SplitPanel,
        RefreshUserInterface_Whole, Remote, StandarEvent, StateChangedEvent, ThruRestarAddOne, ThruRestarNC, TxIDOnSelect, UpdateFields,
        UpdateMessage, UseButton, UseSplitButton, VISIBLE, authorized, byPassAndExecute, eLostFocus, generic, isCreating, isEditing,
        loading, restore, to_do,
        // its names for no action (or no change), a user's action, the program's own and a change share those values
        NoEvent = None, NoEventSelected = None, Nothing = None, none = None, NONE = None, doNone = None, eNone = None, Neutral = None,
        Idle = None, Undefined = None, undefined = None, NoChange = None, NoChgValue = None,
        ManualEvent = ByUser, UI_event = ByUser, IsoUserEvent = ByUser,
        ProgrammaticEvent = Programatic, ProgramEvent = Programatic, IsoCodeEvent = Programatic,
        change = CHANGE, Change = CHANGE
    }
}
