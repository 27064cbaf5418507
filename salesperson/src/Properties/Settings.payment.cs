/*
 * Adds two read-only, application-scoped string settings to the generated Settings class. Each is
 * read through the settings indexer by its key and falls back to the value in its default
 * attribute when the config file sets none.
 */
namespace salesperson.Properties {

    // The addresses of the card payment service (paystack_payment_frm). Set them in
    // salesperson.exe.config, section applicationSettings/salesperson.Properties.Settings.
    internal sealed partial class Settings {

        /// <summary>
        /// Application scope gives the property no setter, so the value cannot be changed or saved
        /// at run time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://payments.example/acventory/startpaystackpayment")]
        public string start_payment_url {
            get {
                return ((string)(this["start_payment_url"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://payments.example/acventory/confirmpaystackpayment")]
        public string confirm_payment_url {
            get {
                return ((string)(this["confirm_payment_url"]));
            }
        }
    }
}
