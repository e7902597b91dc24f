// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a plain control that shows the address it is asked to load.
using System;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private readonly Label _address = new Label { Dock = DockStyle.Fill };

        public ChromiumWebBrowser(string address)
        {
            Dock = DockStyle.Fill;
            Controls.Add(_address);
            _address.Text = address;
        }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public event EventHandler<IsBrowserInitializedChangedEventArgs> IsBrowserInitializedChanged;

        public bool IsLoading { get; private set; }

        public void Load(string url)
        {
            SetLoading(true);
            _address.Text = url;
            SetLoading(false);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            IsBrowserInitializedChanged?.Invoke(this, new IsBrowserInitializedChangedEventArgs());
        }

        private void SetLoading(bool isLoading)
        {
            IsLoading = isLoading;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs());
        }
    }
}
