namespace HWPOSTILLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _DHWPostilEvents_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)] 
    public sealed class _DHWPostilEvents_SinkHelper : _DHWPostilEvents
    {
        /// <summary>
        /// m_NotifyAfterActionDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyAfterActionEventHandler m_NotifyAfterActionDelegate;
        /// <summary>
        /// m_NotifyDocumentEventDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyDocumentEventEventHandler m_NotifyDocumentEventDelegate;
        /// <summary>
        /// m_NotifyLineActionDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyLineActionEventHandler m_NotifyLineActionDelegate;
        /// <summary>
        /// m_JSNotifyBeforeActionDelegate
        /// </summary>
        public _DHWPostilEvents_JSNotifyBeforeActionEventHandler m_JSNotifyBeforeActionDelegate;
        /// <summary>
        /// m_NotifyBeforeActionDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyBeforeActionEventHandler m_NotifyBeforeActionDelegate;
        /// <summary>
        /// m_JSNotifyMenuMsgDelegate
        /// </summary>
        public _DHWPostilEvents_JSNotifyMenuMsgEventHandler m_JSNotifyMenuMsgDelegate;
        /// <summary>
        /// m_NotifySelectDelegate
        /// </summary>
        public _DHWPostilEvents_NotifySelectEventHandler m_NotifySelectDelegate;
        /// <summary>
        /// m_NotifyPosChangeDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyPosChangeEventHandler m_NotifyPosChangeDelegate;
        /// <summary>
        /// m_NotifyFullScreenDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyFullScreenEventHandler m_NotifyFullScreenDelegate;
        /// <summary>
        /// m_NotifyModifyStatusDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyModifyStatusEventHandler m_NotifyModifyStatusDelegate;
        /// <summary>
        /// m_NotifyMenuMsgDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyMenuMsgEventHandler m_NotifyMenuMsgDelegate;
        /// <summary>
        /// m_NotifyCtrlReadyDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyCtrlReadyEventHandler m_NotifyCtrlReadyDelegate;
        /// <summary>
        /// m_NotifyChangePenWidthDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyChangePenWidthEventHandler m_NotifyChangePenWidthDelegate;
        /// <summary>
        /// m_NotifyChangePenColorDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyChangePenColorEventHandler m_NotifyChangePenColorDelegate;
        /// <summary>
        /// m_NotifyCloseDocDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyCloseDocEventHandler m_NotifyCloseDocDelegate;
        /// <summary>
        /// m_NotifyChangeCurrUserDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyChangeCurrUserEventHandler m_NotifyChangeCurrUserDelegate;
        /// <summary>
        /// m_NotifyChangePageDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyChangePageEventHandler m_NotifyChangePageDelegate;
        /// <summary>
        /// m_NotifyDocOpenedDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyDocOpenedEventHandler m_NotifyDocOpenedDelegate;
        /// <summary>
        /// m_NotifySumbitDelegate
        /// </summary>
        public _DHWPostilEvents_NotifySumbitEventHandler m_NotifySumbitDelegate;
        /// <summary>
        /// m_NotifyResetDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyResetEventHandler m_NotifyResetDelegate;
        /// <summary>
        /// m_NotifyChangeValueDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyChangeValueEventHandler m_NotifyChangeValueDelegate;
        /// <summary>
        /// m_NotifyClickDelegate
        /// </summary>
        public _DHWPostilEvents_NotifyClickEventHandler m_NotifyClickDelegate;
        /// <summary>
        /// m_dwCookie
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// NotifyAfterAction
        /// </summary>
        /// <param name="opType">the opType parameter</param>
        /// <param name="postilId">the postilId parameter</param>
        /// <param name="textType">the textType parameter</param>
        /// <param name="text">the text parameter</param>
        public void NotifyAfterAction(int opType, int postilId, string textType, string text)        
        {
            // The field is tested for null and then invoked again by name, so a handler cleared on
            // another thread between the test and the call would raise a NullReferenceException.
            // Keep assignments to these fields on the same thread that delivers the events. Any
            // exception the handler throws passes straight back to the viewer that raised the
            // event.
            if((null != this.m_NotifyAfterActionDelegate))this.m_NotifyAfterActionDelegate(opType, postilId, textType, text);
        }

        /// <summary>
        /// NotifyDocumentEvent
        /// </summary>
        /// <param name="flowMsg">the flowMsg parameter</param>
        public void NotifyDocumentEvent(string flowMsg)        
        {
            // A null or empty flowMsg is handed on as is, since this method applies no checks of
            // its own.
            if((null != this.m_NotifyDocumentEventDelegate))this.m_NotifyDocumentEventDelegate(flowMsg);
        }

        /// <summary>
        /// NotifyLineAction
        /// </summary>
        /// <param name="lineType">the lineType parameter</param>
        /// <param name="postilId">the postilId parameter</param>
        /// <param name="nfType">the nfType parameter</param>
        public void NotifyLineAction(int lineType, int postilId, int nfType)        
        {
            // The three integers are forwarded in the same order they arrive, without any range
            // check.
            if((null != this.m_NotifyLineActionDelegate))this.m_NotifyLineActionDelegate(lineType, postilId, nfType);
        }

        /// <summary>
        /// JSNotifyBeforeAction
        /// </summary>
        /// <param name="opType">the opType parameter</param>
        /// <param name="postilId">the postilId parameter</param>
        /// <param name="textType">the textType parameter</param>
        /// <param name="text">the text parameter</param>
        public void JSNotifyBeforeAction(int opType, int postilId, string textType, string text)        
        {
            // This is a separate entry point from NotifyBeforeAction with no cancel argument, so a
            // handler set here can observe the action but cannot stop it.
            if((null != this.m_JSNotifyBeforeActionDelegate))this.m_JSNotifyBeforeActionDelegate(opType, postilId, textType, text);
        }

        /// <summary>
        /// NotifyBeforeAction
        /// </summary>
        /// <param name="opType">the opType parameter</param>
        /// <param name="postilId">the postilId parameter</param>
        /// <param name="textType">the textType parameter</param>
        /// <param name="text">the text parameter</param>
        /// <param name="iCancel">the iCancel parameter</param>
        public void NotifyBeforeAction(int opType, int postilId, string textType, string text, ref int iCancel)        
        {
            // The cancel flag travels by reference, so the value the handler writes into iCancel
            // is what the viewer sees after this call returns. With no handler registered it is
            // left exactly as the viewer passed it in, so the viewer's own default decides whether
            // the action goes ahead.
            if((null != this.m_NotifyBeforeActionDelegate))this.m_NotifyBeforeActionDelegate(opType, postilId, textType, text, ref iCancel);
        }

        /// <summary>
        /// JSNotifyMenuMsg
        /// </summary>
        /// <param name="nMsg">the nMsg parameter</param>
        public void JSNotifyMenuMsg(int nMsg)        
        {
            // This carries the same menu message number as NotifyMenuMsg but with no result
            // argument, so a handler here cannot return anything to the viewer.
            if((null != this.m_JSNotifyMenuMsgDelegate))this.m_JSNotifyMenuMsgDelegate(nMsg);
        }

        /// <summary>
        /// NotifySelect
        /// </summary>
        /// <param name="changedContent">the changedContent parameter</param>
        /// <param name="selType">the selType parameter</param>
        public void NotifySelect(string changedContent, int selType)        
        {
            // The argument order here is content first, then selection type, and it has to match
            // the handler delegate's signature.
            if((null != this.m_NotifySelectDelegate))this.m_NotifySelectDelegate(changedContent, selType);
        }

        /// <summary>
        /// NotifyPosChange
        /// </summary>
        /// <param name="changedContent">the changedContent parameter</param>
        public void NotifyPosChange(string changedContent)        
        {
            if((null != this.m_NotifyPosChangeDelegate))this.m_NotifyPosChangeDelegate(changedContent);
        }

        /// <summary>
        /// NotifyFullScreen
        /// </summary>
        public void NotifyFullScreen()        
        {
            // Parameterless notifications such as this one only signal that the event happened.
            // Any state a handler needs has to be read back from the viewer itself.
            if((null != this.m_NotifyFullScreenDelegate))this.m_NotifyFullScreenDelegate();
        }

        /// <summary>
        /// NotifyModifyStatus
        /// </summary>
        public void NotifyModifyStatus()        
        {
            if((null != this.m_NotifyModifyStatusDelegate))this.m_NotifyModifyStatusDelegate();
        }

        /// <summary>
        /// NotifyMenuMsg
        /// </summary>
        /// <param name="nMsg">the nMsg parameter</param>
        /// <param name="nRet">the nRet parameter</param>
        public void NotifyMenuMsg(int nMsg, ref int nRet)        
        {
            // nRet is passed by reference, so a registered handler can hand a result back to the
            // viewer for this menu message. When no handler is set, nRet comes back unchanged.
            if((null != this.m_NotifyMenuMsgDelegate))this.m_NotifyMenuMsgDelegate(nMsg, ref nRet);
        }

        /// <summary>
        /// NotifyCtrlReady
        /// </summary>
        public void NotifyCtrlReady()        
        {
            if((null != this.m_NotifyCtrlReadyDelegate))this.m_NotifyCtrlReadyDelegate();
        }

        /// <summary>
        /// NotifyChangePenWidth
        /// </summary>
        public void NotifyChangePenWidth()        
        {
            if((null != this.m_NotifyChangePenWidthDelegate))this.m_NotifyChangePenWidthDelegate();
        }

        /// <summary>
        /// NotifyChangePenColor
        /// </summary>
        public void NotifyChangePenColor()        
        {
            if((null != this.m_NotifyChangePenColorDelegate))this.m_NotifyChangePenColorDelegate();
        }

        /// <summary>
        /// NotifyCloseDoc
        /// </summary>
        public void NotifyCloseDoc()        
        {
            if((null != this.m_NotifyCloseDocDelegate))this.m_NotifyCloseDocDelegate();
        }

        /// <summary>
        /// NotifyChangeCurrUser
        /// </summary>
        public void NotifyChangeCurrUser()        
        {
            if((null != this.m_NotifyChangeCurrUserDelegate))this.m_NotifyChangeCurrUserDelegate();
        }

        /// <summary>
        /// NotifyChangePage
        /// </summary>
        public void NotifyChangePage()        
        {
            if((null != this.m_NotifyChangePageDelegate))this.m_NotifyChangePageDelegate();
        }

        /// <summary>
        /// NotifyDocOpened
        /// </summary>
        /// <param name="iStatus">the iStatus parameter</param>
        public void NotifyDocOpened(int iStatus)        
        {
            // iStatus is passed through untouched. This class assigns no meaning to any status
            // value; interpreting it is left to the handler.
            if((null != this.m_NotifyDocOpenedDelegate))this.m_NotifyDocOpenedDelegate(iStatus);
        }

        /// <summary>
        /// NotifySumbit
        /// </summary>
        /// <param name="XML">the XML parameter</param>
        public void NotifySumbit(string XML)        
        {
            // The member name is spelled as the event interface declares it. Renaming it would
            // break the match with _DHWPostilEvents that this class implements.
            if((null != this.m_NotifySumbitDelegate))this.m_NotifySumbitDelegate(XML);
        }

        /// <summary>
        /// NotifyReset
        /// </summary>
        /// <param name="XML">the XML parameter</param>
        public void NotifyReset(string XML)        
        {
            // The XML string is forwarded as received, with no parsing or checking, and may be
            // null if the viewer sends none.
            if((null != this.m_NotifyResetDelegate))this.m_NotifyResetDelegate(XML);
        }

        /// <summary>
        /// NotifyChangeValue
        /// </summary>
        /// <param name="EleName">the EleName parameter</param>
        /// <param name="EleName_Value">the EleName_Value parameter</param>
        public void NotifyChangeValue(string EleName, string EleName_Value)        
        {
            // Both the element name and its new value are forwarded unchanged and in the same
            // order they arrive.
            if((null != this.m_NotifyChangeValueDelegate))this.m_NotifyChangeValueDelegate(EleName, EleName_Value);
        }

        /// <summary>
        /// NotifyClick
        /// </summary>
        /// <param name="EleName">the EleName parameter</param>
        public void NotifyClick(string EleName)        
        {
            if((null != this.m_NotifyClickDelegate))this.m_NotifyClickDelegate(EleName);
        }

        /// <summary>
        /// _DHWPostilEvents_SinkHelper
        /// </summary>
        internal _DHWPostilEvents_SinkHelper()
        {
            // A zero cookie marks a sink that is not yet advised on any connection point; the
            // cookie is stored here so the same connection can later be unadvised. Every delegate
            // below starts null, so until the host assigns one, each incoming notification is
            // dropped without effect.
            this.m_dwCookie = 0;
            this.m_NotifyAfterActionDelegate = null;
            this.m_NotifyDocumentEventDelegate = null;
            this.m_NotifyLineActionDelegate = null;
            this.m_JSNotifyBeforeActionDelegate = null;
            this.m_NotifyBeforeActionDelegate = null;
            this.m_JSNotifyMenuMsgDelegate = null;
            this.m_NotifySelectDelegate = null;
            this.m_NotifyPosChangeDelegate = null;
            this.m_NotifyFullScreenDelegate = null;
            this.m_NotifyModifyStatusDelegate = null;
            this.m_NotifyMenuMsgDelegate = null;
            this.m_NotifyCtrlReadyDelegate = null;
            this.m_NotifyChangePenWidthDelegate = null;
            this.m_NotifyChangePenColorDelegate = null;
            this.m_NotifyCloseDocDelegate = null;
            this.m_NotifyChangeCurrUserDelegate = null;
            this.m_NotifyChangePageDelegate = null;
            this.m_NotifyDocOpenedDelegate = null;
            this.m_NotifySumbitDelegate = null;
            this.m_NotifyResetDelegate = null;
            this.m_NotifyChangeValueDelegate = null;
            this.m_NotifyClickDelegate = null;
        }
    }
}
