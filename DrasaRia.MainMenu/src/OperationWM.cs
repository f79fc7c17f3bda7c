namespace DrasaRia.MainMenu
{
    /// <summary>
    /// The delivery-order step FrmZiPeiSong is opened for: accepting the order, handing it over in
    /// the store, or sending it out for delivery.
    /// </summary>
    public enum OperationWM
    {
        ReceivingOrders,
        ToTheStore,
        Distribution
    }
}
