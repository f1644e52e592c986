/*
 * Defines data shapes that Newtonsoft.Json maps to and from JSON: a response envelope with an
 * error flag and message, an id string and a nested user record, plus a separate number, message
 * and id record. Each property binds to the snake_case key named in its JsonProperty attribute, so
 * renaming a C# property leaves the JSON keys unchanged.
 */
namespace GarlaTra_reminder
{
    using Newtonsoft.Json;

    public class Phpapi
    {
        [JsonProperty("error")]
        public bool Error { get; set; }

        [JsonProperty("uid")]
        public string Uid { get; set; }

        [JsonProperty("user")]
        public User User { get; set; }

        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }
    }

    public class User
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("login")]
        public string Login { get; set; }

        /// <summary>
        /// Deposit binds as a float, unlike the string Credit, so its JSON value must parse as a
        /// number.
        /// </summary>
        [JsonProperty("deposit")]
        public float Deposit { get; set; }

        [JsonProperty("credit")]
        public string Credit { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("date_end")]
        public string Date_end { get; set; }

        [JsonProperty("numtel")]
        public string Numtel { get; set; }

        [JsonProperty("tarif")]
        public string Tarif { get; set; }

        [JsonProperty("show_credit_btn")]
        public bool Show_credit_btn { get; set; }

        [JsonProperty("show_pay_btn")]
        public bool Show_pay_btn { get; set; }
    }

    public class Notifistring
    {
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
