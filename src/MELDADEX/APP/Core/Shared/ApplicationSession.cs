using System;
using System.ComponentModel;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// What an application event is about: the document or data that changed, and for the
    /// "before" events whether a listener cancels the action.
    /// </summary>
    public class ApplicationSessionEventArgs : CancelEventArgs
    {
        /// <summary>
        /// An event about <paramref name="data"/>.
        /// </summary>
        public ApplicationSessionEventArgs(object data)
        {
            Data = data;
        }

        /// <summary>
        /// An event about <paramref name="data"/> with its details.
        /// </summary>
        public ApplicationSessionEventArgs(object data, object details, object storeID)
            : this(data)
        {
            Details = details;
            StoreID = storeID;
        }

        /// <summary>The document or data the event is about.</summary>
        public object Data { get; private set; }

        /// <summary>Details (for prices: the columns that changed).</summary>
        public object Details { get; private set; }

        /// <summary>The store the change belongs to, when the event names one.</summary>
        public object StoreID { get; private set; }
    }

    /// <summary>
    /// The application's event hub: documents raise here what happened to them (added, edited,
    /// saved, deleted, posted), and other parts of the program listen. Obtained from the
    /// <see cref="ServiceProvider"/>, so every form shares one.
    /// </summary>
    public class ApplicationSession
    {
        #region Configuration
        /// <summary>
        /// The configuration of the current store, as registered after logon; a single-store
        /// configuration until then.
        /// </summary>
        public static IConfiguration Configuration
        {
            get
            {
                IConfiguration l_Config = ServiceProvider.Instance.GetObject(typeof(IConfiguration)) as IConfiguration;
                if (l_Config == null)
                {
                    l_Config = new Configuration();
                    ServiceProvider.Instance.RegisterService(typeof(IConfiguration), l_Config);
                }
                return l_Config;
            }
        }
        #endregion

        #region Events
        /// <summary>The store configuration was saved.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onConfigurationPostCompleted;
        /// <summary>An invoice was added.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onInvoiceAddedAfter;
        /// <summary>An invoice was edited.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onInvoiceEditedAfter;
        /// <summary>An invoice was deleted.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onInvoiceDeletedAfter;
        /// <summary>Item prices of one item were saved.</summary>
        public event EventHandler<ApplicationSessionEventArgs> OnItemPricesSavedAfter;
        /// <summary>Item prices of several items were saved.</summary>
        public event EventHandler<ApplicationSessionEventArgs> OnItemPricesListSavedAfter;
        /// <summary>An offline inventory document was added.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOfflineInvAddedAfter;
        /// <summary>An offline inventory document was edited.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOfflineInvEditedAfter;
        /// <summary>An order was added.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOrderAddedAfter;
        /// <summary>An order was edited.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOrderEditedAfter;
        /// <summary>An order was deleted.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOrderDeletedAfter;
        /// <summary>An order is about to be saved; a listener may cancel.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOrderSavedBefore;
        /// <summary>An order was saved.</summary>
        public event EventHandler<ApplicationSessionEventArgs> onOrderSavedAfter;
        /// <summary>An order is about to be completed; a listener may cancel.</summary>
        public event EventHandler<ApplicationSessionEventArgs> OnOrderPostCompletedBefore;
        /// <summary>An order was completed.</summary>
        public event EventHandler<ApplicationSessionEventArgs> OnOrderPostCompleted;
        /// <summary>Completing an order was cancelled.</summary>
        public event EventHandler OnOrderPostCancelled;
        #endregion

        #region Raise
        private void Raise(EventHandler<ApplicationSessionEventArgs> handler, ApplicationSessionEventArgs e)
        {
            if (handler != null) handler(this, e);
        }

        /// <summary>Raises the "before" event; true when a listener cancels.</summary>
        private bool RaiseCancellable(EventHandler<ApplicationSessionEventArgs> handler, object data)
        {
            ApplicationSessionEventArgs l_Args = new ApplicationSessionEventArgs(data);
            Raise(handler, l_Args);
            return l_Args.Cancel;
        }

        /// <summary>Tells listeners the store configuration was saved.</summary>
        public void RaiseEvent_onConfigurationPostCompleted(object configuration) { Raise(onConfigurationPostCompleted, new ApplicationSessionEventArgs(configuration)); }
        /// <summary>Tells listeners an invoice was added.</summary>
        public void RaiseEvent_onInvoiceAddedAfter(object invoice) { Raise(onInvoiceAddedAfter, new ApplicationSessionEventArgs(invoice)); }
        /// <summary>Tells listeners an invoice was edited.</summary>
        public void RaiseEvent_onInvoiceEditedAfter(object invoice) { Raise(onInvoiceEditedAfter, new ApplicationSessionEventArgs(invoice)); }
        /// <summary>Tells listeners the invoice with <paramref name="invoiceID"/> was deleted.</summary>
        public void RaiseEvent_onInvoiceDeletedAfter(object invoiceID) { Raise(onInvoiceDeletedAfter, new ApplicationSessionEventArgs(invoiceID)); }
        /// <summary>Tells listeners the prices of an item were saved, with the changed columns.</summary>
        public void RaiseEvent_OnItemPricesSavedAfter(object item, object changedColumns, object storeID) { Raise(OnItemPricesSavedAfter, new ApplicationSessionEventArgs(item, changedColumns, storeID)); }
        /// <summary>Tells listeners the prices of several items were saved, with the changed columns.</summary>
        public void RaiseEvent_OnItemPricesListSavedAfter(object items, object changedColumns, object storeID) { Raise(OnItemPricesListSavedAfter, new ApplicationSessionEventArgs(items, changedColumns, storeID)); }
        /// <summary>Tells listeners an offline inventory document was added.</summary>
        public void RaiseEvent_onOfflineInvAddedAfter(object document) { Raise(onOfflineInvAddedAfter, new ApplicationSessionEventArgs(document)); }
        /// <summary>Tells listeners an offline inventory document was edited.</summary>
        public void RaiseEvent_onOfflineInvEditedAfter(object document) { Raise(onOfflineInvEditedAfter, new ApplicationSessionEventArgs(document)); }
        /// <summary>Tells listeners an order was added.</summary>
        public void RaiseEvent_onOrderAddedAfter(object order) { Raise(onOrderAddedAfter, new ApplicationSessionEventArgs(order)); }
        /// <summary>Tells listeners an order was edited.</summary>
        public void RaiseEvent_onOrderEditedAfter(object order) { Raise(onOrderEditedAfter, new ApplicationSessionEventArgs(order)); }
        /// <summary>Tells listeners an order was deleted.</summary>
        public void RaiseEvent_onOrderDeletedAfter(object order) { Raise(onOrderDeletedAfter, new ApplicationSessionEventArgs(order)); }
        /// <summary>Asks listeners before an order is saved; true when one cancels the save.</summary>
        public bool RaiseEvent_onOrderSavedBefore(object order) { return RaiseCancellable(onOrderSavedBefore, order); }
        /// <summary>Tells listeners an order was saved.</summary>
        public void RaiseEvent_onOrderSavedAfter(object order) { Raise(onOrderSavedAfter, new ApplicationSessionEventArgs(order)); }
        /// <summary>Asks listeners before an order is completed; true when one cancels.</summary>
        public bool RaiseEvent_OnOrderPostCompletedBefore(object order) { return RaiseCancellable(OnOrderPostCompletedBefore, order); }
        /// <summary>Tells listeners an order was completed.</summary>
        public void RaiseEvent_OnOrderPostCompleted(object order) { Raise(OnOrderPostCompleted, new ApplicationSessionEventArgs(order)); }

        /// <summary>Tells listeners completing an order was cancelled.</summary>
        public void RaiseEvent_OnOrderPostCancelled()
        {
            EventHandler l_Handler = OnOrderPostCancelled;
            if (l_Handler != null) l_Handler(this, EventArgs.Empty);
        }
        #endregion
    }
}
