namespace AxHWPOSTILLib
{
    /// <summary>
    /// Carries the four values of an after-action notification to handlers. The constructor copies
    /// its arguments into public fields one for one, with no checks, so null strings pass through
    /// as null.
    /// </summary>
    public class _DHWPostilEvents_NotifyAfterActionEvent
    {
        public int lActionType;
        public int lType;
        public string strName;
        public string strValue;

        public _DHWPostilEvents_NotifyAfterActionEvent(int lActionType, int lType, string strName, string strValue)
        {
            this.lActionType = lActionType;
            this.lType = lType;
            this.strName = strName;
            this.strValue = strValue;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Holds the single string of a document notification. NotifyDocumentEvent builds a new
    /// instance on each call, so two calls never share one object.
    /// </summary>
    public class _DHWPostilEvents_NotifyDocumentEventEvent
    {
        public string strName;

        public _DHWPostilEvents_NotifyDocumentEventEvent(string strName)
        {
            this.strName = strName;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Holds the three integers of a line notification exactly as they arrive. No range or order
    /// check is made, so the stored values are only as consistent as the caller's.
    /// </summary>
    public class _DHWPostilEvents_NotifyLineActionEvent
    {
        public int lPage;
        public int lStartPos;
        public int lEndPos;

        public _DHWPostilEvents_NotifyLineActionEvent(int lPage, int lStartPos, int lEndPos)
        {
            this.lPage = lPage;
            this.lStartPos = lStartPos;
            this.lEndPos = lEndPos;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Has the same four fields as the after-action type, but nothing is read back from it. Any
    /// change a handler makes to these fields has no effect once the call returns.
    /// </summary>
    public class _DHWPostilEvents_JSNotifyBeforeActionEvent
    {
        public int lActionType;
        public int lType;
        public string strName;
        public string strValue;

        public _DHWPostilEvents_JSNotifyBeforeActionEvent(int lActionType, int lType, string strName, string strValue)
        {
            this.lActionType = lActionType;
            this.lType = lType;
            this.strName = strName;
            this.strValue = strValue;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Unlike the JS before-action type, this one also carries plContinue. It is the one field of
    /// this type that the multicaster reads back after handlers run.
    /// </summary>
    public class _DHWPostilEvents_NotifyBeforeActionEvent
    {
        public int lActionType;
        public int lType;
        public string strName;
        public string strValue;
        /// <summary>
        /// Starts as the value passed in through NotifyBeforeAction's ref parameter. Whatever is
        /// left here when the raise returns becomes that parameter's value.
        /// </summary>
        public int plContinue;

        public _DHWPostilEvents_NotifyBeforeActionEvent(int lActionType, int lType, string strName, string strValue, int plContinue)
        {
            this.lActionType = lActionType;
            this.lType = lType;
            this.strName = strName;
            this.strValue = strValue;
            this.plContinue = plContinue;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Carries only the command number of a menu message. Unlike the NotifyMenuMsg type, it offers
    /// no field for handlers to send a value back.
    /// </summary>
    public class _DHWPostilEvents_JSNotifyMenuMsgEvent
    {
        public int lCmd;

        public _DHWPostilEvents_JSNotifyMenuMsgEvent(int lCmd)
        {
            this.lCmd = lCmd;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Pairs a name with a note type number for a selection notification. Both are stored as given.
    /// </summary>
    public class _DHWPostilEvents_NotifySelectEvent
    {
        public string pcName;
        public int lNoteType;

        public _DHWPostilEvents_NotifySelectEvent(string pcName, int lNoteType)
        {
            this.pcName = pcName;
            this.lNoteType = lNoteType;
        }
    }
}
namespace AxHWPOSTILLib
{
    public class _DHWPostilEvents_NotifyPosChangeEvent
    {
        public string pcNoteName;

        public _DHWPostilEvents_NotifyPosChangeEvent(string pcNoteName)
        {
            this.pcNoteName = pcNoteName;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Menu-message counterpart of the before-action type. lCmd is input only, while plContinue is
    /// read back by the multicaster after handlers return.
    /// </summary>
    public class _DHWPostilEvents_NotifyMenuMsgEvent
    {
        public int lCmd;
        public int plContinue;

        public _DHWPostilEvents_NotifyMenuMsgEvent(int lCmd, int plContinue)
        {
            this.lCmd = lCmd;
            this.plContinue = plContinue;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Stores the open result integer unchanged. Its values are not interpreted anywhere in these
    /// classes.
    /// </summary>
    public class _DHWPostilEvents_NotifyDocOpenedEvent
    {
        public int lOpenResult;

        public _DHWPostilEvents_NotifyDocOpenedEvent(int lOpenResult)
        {
            this.lOpenResult = lOpenResult;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Holds the name passed to NotifySumbit, stored as given.
    /// </summary>
    public class _DHWPostilEvents_NotifySumbitEvent
    {
        public string pcName;

        public _DHWPostilEvents_NotifySumbitEvent(string pcName)
        {
            this.pcName = pcName;
        }
    }
}
namespace AxHWPOSTILLib
{
    public class _DHWPostilEvents_NotifyResetEvent
    {
        public string pcName;

        public _DHWPostilEvents_NotifyResetEvent(string pcName)
        {
            this.pcName = pcName;
        }
    }
}
namespace AxHWPOSTILLib
{
    /// <summary>
    /// Holds a name and its new value. Both strings are stored as given, null included.
    /// </summary>
    public class _DHWPostilEvents_NotifyChangeValueEvent
    {
        public string pcName;
        public string pcNewValue;

        public _DHWPostilEvents_NotifyChangeValueEvent(string pcName, string pcNewValue)
        {
            this.pcName = pcName;
            this.pcNewValue = pcNewValue;
        }
    }
}
namespace AxHWPOSTILLib
{
    public class _DHWPostilEvents_NotifyClickEvent
    {
        public string pcName;

        public _DHWPostilEvents_NotifyClickEvent(string pcName)
        {
            this.pcName = pcName;
        }
    }
}
namespace AxHWPOSTILLib
{
    // Event multicasting helpers
    public class AxHWPostilEventMulticaster : HWPOSTILLib._DHWPostilEvents
    {
        /// <summary>
        /// Receives every event built in this class through its RaiseOn methods. It is also passed
        /// as the sender, so handlers see this object rather than the multicaster. It is assigned
        /// only in the constructor.
        /// </summary>
        private AxHWPostil parent;

        /// <summary>
        /// Stores parent without a null check. With a null parent, each notification method throws
        /// NullReferenceException when it reaches its RaiseOn call.
        /// </summary>
        public AxHWPostilEventMulticaster(AxHWPostil parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each method here follows one pattern: wrap the arguments in a fresh event object, then
        /// hand it to the matching RaiseOn method on parent, with parent as sender. The methods are
        /// virtual, so a subclass can override a notification and change what is raised.
        /// </summary>
        public virtual void NotifyAfterAction(int lActionType, int lType, string strName, string strValue)
        {
            _DHWPostilEvents_NotifyAfterActionEvent e = new _DHWPostilEvents_NotifyAfterActionEvent(lActionType, lType, strName, strValue);
            parent.RaiseOnNotifyAfterAction(parent, e);
        }

        public virtual void NotifyDocumentEvent(string strName)
        {
            _DHWPostilEvents_NotifyDocumentEventEvent e = new _DHWPostilEvents_NotifyDocumentEventEvent(strName);
            parent.RaiseOnNotifyDocumentEvent(parent, e);
        }

        public virtual void NotifyLineAction(int lPage, int lStartPos, int lEndPos)
        {
            _DHWPostilEvents_NotifyLineActionEvent e = new _DHWPostilEvents_NotifyLineActionEvent(lPage, lStartPos, lEndPos);
            parent.RaiseOnNotifyLineAction(parent, e);
        }

        public virtual void JSNotifyBeforeAction(int lActionType, int lType, string strName, string strValue)
        {
            _DHWPostilEvents_JSNotifyBeforeActionEvent e = new _DHWPostilEvents_JSNotifyBeforeActionEvent(lActionType, lType, strName, strValue);
            parent.RaiseOnJSNotifyBeforeAction(parent, e);
        }

        /// <summary>
        /// plContinue is a ref parameter. The value sent in must be carried into the event, and the
        /// event's value must be written back after handlers run.
        /// </summary>
        public virtual void NotifyBeforeAction(int lActionType, int lType, string strName, string strValue, ref int plContinue)
        {
            // Copies the incoming plContinue into the event so handlers can read it and overwrite
            // it.
            _DHWPostilEvents_NotifyBeforeActionEvent e = new _DHWPostilEvents_NotifyBeforeActionEvent(lActionType, lType, strName, strValue, plContinue);
            parent.RaiseOnNotifyBeforeAction(parent, e);
            // Writes the field back after the raise returns; without this line, any change a
            // handler made would be lost and the caller would get its own value back. For example,
            // if the caller passes 1 and a handler sets e.plContinue to 0, the caller receives 0.
            // If no handler touches the field, 1 comes back unchanged.
            plContinue = e.plContinue;
        }

        public virtual void JSNotifyMenuMsg(int lCmd)
        {
            _DHWPostilEvents_JSNotifyMenuMsgEvent e = new _DHWPostilEvents_JSNotifyMenuMsgEvent(lCmd);
            parent.RaiseOnJSNotifyMenuMsg(parent, e);
        }

        public virtual void NotifySelect(string pcName, int lNoteType)
        {
            _DHWPostilEvents_NotifySelectEvent e = new _DHWPostilEvents_NotifySelectEvent(pcName, lNoteType);
            parent.RaiseOnNotifySelect(parent, e);
        }

        public virtual void NotifyPosChange(string pcNoteName)
        {
            _DHWPostilEvents_NotifyPosChangeEvent e = new _DHWPostilEvents_NotifyPosChangeEvent(pcNoteName);
            parent.RaiseOnNotifyPosChange(parent, e);
        }

        /// <summary>
        /// Notifications with no data use a fresh System.EventArgs rather than a custom type.
        /// Handlers therefore receive nothing beyond the sender.
        /// </summary>
        public virtual void NotifyFullScreen()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyFullScreen(parent, e);
        }

        public virtual void NotifyModifyStatus()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyModifyStatus(parent, e);
        }

        /// <summary>
        /// Uses the same copy-in, raise, copy-back order as NotifyBeforeAction, here for menu
        /// commands. lCmd is passed in only and is not returned.
        /// </summary>
        public virtual void NotifyMenuMsg(int lCmd, ref int plContinue)
        {
            _DHWPostilEvents_NotifyMenuMsgEvent e = new _DHWPostilEvents_NotifyMenuMsgEvent(lCmd, plContinue);
            parent.RaiseOnNotifyMenuMsg(parent, e);
            // Must run after the raise. Placed before it, this line would hand back the original
            // value whatever the handlers did.
            plContinue = e.plContinue;
        }

        public virtual void NotifyCtrlReady()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyCtrlReady(parent, e);
        }

        public virtual void NotifyChangePenWidth()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyChangePenWidth(parent, e);
        }

        public virtual void NotifyChangePenColor()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyChangePenColor(parent, e);
        }

        public virtual void NotifyCloseDoc()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyCloseDoc(parent, e);
        }

        public virtual void NotifyChangeCurrUser()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyChangeCurrUser(parent, e);
        }

        public virtual void NotifyChangePage()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnNotifyChangePage(parent, e);
        }

        /// <summary>
        /// Forwards lOpenResult unchanged; this method neither inspects the value nor acts on it.
        /// </summary>
        public virtual void NotifyDocOpened(int lOpenResult)
        {
            _DHWPostilEvents_NotifyDocOpenedEvent e = new _DHWPostilEvents_NotifyDocOpenedEvent(lOpenResult);
            parent.RaiseOnNotifyDocOpened(parent, e);
        }

        public virtual void NotifySumbit(string pcName)
        {
            _DHWPostilEvents_NotifySumbitEvent e = new _DHWPostilEvents_NotifySumbitEvent(pcName);
            parent.RaiseOnNotifySumbit(parent, e);
        }

        public virtual void NotifyReset(string pcName)
        {
            _DHWPostilEvents_NotifyResetEvent e = new _DHWPostilEvents_NotifyResetEvent(pcName);
            parent.RaiseOnNotifyReset(parent, e);
        }

        public virtual void NotifyChangeValue(string pcName, string pcNewValue)
        {
            _DHWPostilEvents_NotifyChangeValueEvent e = new _DHWPostilEvents_NotifyChangeValueEvent(pcName, pcNewValue);
            parent.RaiseOnNotifyChangeValue(parent, e);
        }

        /// <summary>
        /// Like the other name-only notifications, this one wraps just the name string, with parent
        /// as sender.
        /// </summary>
        public virtual void NotifyClick(string pcName)
        {
            _DHWPostilEvents_NotifyClickEvent e = new _DHWPostilEvents_NotifyClickEvent(pcName);
            parent.RaiseOnNotifyClick(parent, e);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    // Event delegates
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public delegate void _DHWPostilEvents_JSNotifyBeforeActionEventHandler(object sender, _DHWPostilEvents_JSNotifyBeforeActionEvent e);
    /// <summary>
    /// Each handler type pairs an object sender with one of the event classes above. The
    /// multicaster supplies parent as that sender.
    /// </summary>
    public delegate void _DHWPostilEvents_JSNotifyMenuMsgEventHandler(object sender, _DHWPostilEvents_JSNotifyMenuMsgEvent e);
    public delegate void _DHWPostilEvents_NotifyAfterActionEventHandler(object sender, _DHWPostilEvents_NotifyAfterActionEvent e);
    /// <summary>
    /// Handlers of this type may set e.plContinue, since that field is copied back to the caller
    /// once the raise returns.
    /// </summary>
    public delegate void _DHWPostilEvents_NotifyBeforeActionEventHandler(object sender, _DHWPostilEvents_NotifyBeforeActionEvent e);
    public delegate void _DHWPostilEvents_NotifyChangeValueEventHandler(object sender, _DHWPostilEvents_NotifyChangeValueEvent e);
    public delegate void _DHWPostilEvents_NotifyClickEventHandler(object sender, _DHWPostilEvents_NotifyClickEvent e);
    public delegate void _DHWPostilEvents_NotifyDocOpenedEventHandler(object sender, _DHWPostilEvents_NotifyDocOpenedEvent e);
    public delegate void _DHWPostilEvents_NotifyDocumentEventEventHandler(object sender, _DHWPostilEvents_NotifyDocumentEventEvent e);
    public delegate void _DHWPostilEvents_NotifyLineActionEventHandler(object sender, _DHWPostilEvents_NotifyLineActionEvent e);
    /// <summary>
    /// Handlers of this type may likewise change e.plContinue. Changes to e.lCmd are not returned
    /// to the caller.
    /// </summary>
    public delegate void _DHWPostilEvents_NotifyMenuMsgEventHandler(object sender, _DHWPostilEvents_NotifyMenuMsgEvent e);
    public delegate void _DHWPostilEvents_NotifyPosChangeEventHandler(object sender, _DHWPostilEvents_NotifyPosChangeEvent e);
    public delegate void _DHWPostilEvents_NotifyResetEventHandler(object sender, _DHWPostilEvents_NotifyResetEvent e);
    public delegate void _DHWPostilEvents_NotifySelectEventHandler(object sender, _DHWPostilEvents_NotifySelectEvent e);
    /// <summary>
    /// The Sumbit spelling matches the event class and the NotifySumbit method, so a handler must
    /// use this exact name.
    /// </summary>
    public delegate void _DHWPostilEvents_NotifySumbitEventHandler(object sender, _DHWPostilEvents_NotifySumbitEvent e);
}
