/*
 * Contract for opening, closing and preparing printer-attached cash drawers.
 */
namespace DrawerControl
{
    interface IDrawerControl
    {
        bool OpenDrawer(string printerName,string portName, int id);
        void Close(string printerName);
        void Prepare(string printerName);
    }
}
