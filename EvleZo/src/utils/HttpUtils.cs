/*
 * Sends authenticated HTTP requests to the server address stored in the local configuration and
 * returns the response body as a string, but only after checking that it is JSON. All three
 * methods take the same path: read the first configuration record for the base URL and the
 * timeout, build a Basic Authorization header from the credentials SessionManager holds, add an
 * AppVersion header, send, then turn the status code into either the body or an exception with a
 * Spanish message for the user, and finally reject bodies that do not start with '{' or '['. They
 * differ only in verb and payload: GET, POST with a JSON body, and POST with form fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using EvleZo.Enum;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using EvleZo.database;
using EvleZo.models;

namespace EvleZo.utils
{
    class HttpUtils
    {
        /// <summary>
        /// The url argument is appended to the configured base with no separator, so one of the two
        /// must already carry the slash between them.
        /// </summary>
        public static async Task<string> GetJSON(string url)
        {
            string response = "";
            Configuracion configuracion = null;

            using (DataContext dataContext = new DataContext())
            {
                // Only the first configuration record is read, and it supplies both the base URL
                // and the timeout; the context is disposed before any request is sent.
                configuracion = dataContext.ConsultarConfiguracion()[0];
            }

            // Only GetJSON rejects an empty base URL; the two POST methods send to the bare path
            // instead.
            if (configuracion.URL == "") {
                throw new Exception("Debe configurar el parametro URL.");
            }


            // The credentials are read from SessionManager on every call, so a login or logout
            // takes effect on the next request. With no session both are empty and the header
            // encodes just ":". For example, user "user" with password "pw" becomes "user:pw",
            // which is sent as "Basic dXNlcjpwdw==".
            string fullData = SessionManager.getUserName() + ":" + SessionManager.getPassword();
            var encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(fullData));
            HttpClient httpClient = new HttpClient();
            // TiempoEsperaInactividad is taken as seconds, so 30 gives a 30 s limit. When the
            // limit runs out HttpClient cancels the request, and its "A task was canceled."
            // message is what SimpleDialog recognises as a timeout.
            httpClient.Timeout = TimeSpan.FromSeconds(configuracion.TiempoEsperaInactividad);
            httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + encodedData);
            httpClient.DefaultRequestHeaders.Add("AppVersion", ConfiguracionEnum.VERSION.ToString());


            string fullUrl = configuracion.URL + url;

            try
            {
                var res = await httpClient.GetAsync(fullUrl);
                // Only 200 counts as success; any other status, including 201 or 204, ends in an
                // exception.
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    response = res.Content.ReadAsStringAsync().Result;
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    response = "Error interno del sistema. Por favor, intente de vuelta; si persiste, consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    response = "El usuario y / o la contraseña configuradas son incorrectas.Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed)
                {
                    response = "Error interno del sistema. Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    // A 400 body must be a JSON object, and its "codigo" field becomes the
                    // exception message; if the body is not valid JSON, the parser's own message
                    // is thrown instead.
                    string tmp = res.Content.ReadAsStringAsync().Result;

                    JObject parsedData = JObject.Parse(tmp);
                    response = (string)parsedData["codigo"];

                    throw new Exception(response);
                }
                else
                {
                    response = "Error el conectarse con el servidor.";
                    throw new Exception(response);                  
                }
            }
            catch (Exception e)
            {
                // This catch also receives the exceptions thrown just above. It rewraps every
                // failure, including timeouts and connection errors, as a plain Exception that
                // carries only the original message, so callers can only go by the message text.
                throw new Exception(e.Message);
            }

            try
            {
                // The body is parsed here only to prove it is well-formed JSON. An empty body, or
                // one that starts with whitespace, fails the prefix test and throws "Error al
                // parser el json."; a malformed body throws the parser's message.
                if (response.StartsWith("{"))
                {
                    JObject data = JObject.Parse(response);
                }
                else if (response.StartsWith("["))
                {
                    JArray data = JArray.Parse(response);
                }
                else
                {
                    throw new Exception("Error al parser el json.");
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }


            return response;
        }


        /// <summary>
        /// Serializes objectToSerialize with Json.NET and sends it as UTF-8 "application/json"; a
        /// null object goes out as the text "null". Status handling and the JSON check work as in
        /// GetJSON.
        /// </summary>
        public static async Task<string> PostJSON(string url, object objectToSerialize)
        {
            string response = "";
            Configuracion configuracion = null;

            using (DataContext dataContext = new DataContext())
            {
                configuracion = dataContext.ConsultarConfiguracion()[0];
            }

            string fullData = SessionManager.getUserName() + ":" + SessionManager.getPassword();
            var encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(fullData));
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromSeconds(configuracion.TiempoEsperaInactividad);
            httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + encodedData);
            httpClient.DefaultRequestHeaders.Add("AppVersion", ConfiguracionEnum.VERSION.ToString());

            string fullUrl = configuracion.URL + url + "?XDEBUG_SESSION_START=netbeans-xdebug";
            var jsonString = JsonConvert.SerializeObject(objectToSerialize);
            StringContent content = new StringContent(jsonString, Encoding.UTF8, "application/json");

            try
            {
                var res = await httpClient.PostAsync(fullUrl, content);
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    response = res.Content.ReadAsStringAsync().Result;
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    response = "Error interno del sistema. Por favor, intente de vuelta; si persiste, consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    response = "El usuario y / o la contraseña configuradas son incorrectas.Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed)
                {
                    response = "Error interno del sistema. Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    string tmp = res.Content.ReadAsStringAsync().Result;

                    JObject parsedData = JObject.Parse(tmp);
                    response = (string)parsedData["codigo"];

                    throw new Exception(response);
                }
                else  
                {
                    response = "Error el conectarse con el servidor.";
                    throw new Exception(response);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            try
            {
                if (response.StartsWith("{"))
                {
                    JObject data = JObject.Parse(response);
                }
                else if (response.StartsWith("["))
                {
                    JArray data = JArray.Parse(response);
                }
                else
                {
                    throw new Exception("Error al parser el json.");
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }



            return response;
        }


        /// <summary>
        /// Sends the dictionary as application/x-www-form-urlencoded fields: {"a":"1","b":"x y"} is
        /// sent as a=1&amp;b=x+y. The reply must still be JSON.
        /// </summary>
        public static async Task<string> Post(string url, Dictionary<string, string> objectToSerialize)
        {

            string response = "";
            Configuracion configuracion = null;

            using (DataContext dataContext = new DataContext())
            {
                configuracion = dataContext.ConsultarConfiguracion()[0];
            }

            string fullData = SessionManager.getUserName() + ":" + SessionManager.getPassword();
            var encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(fullData));
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromSeconds(configuracion.TiempoEsperaInactividad);
            httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + encodedData);
            httpClient.DefaultRequestHeaders.Add("AppVersion", ConfiguracionEnum.VERSION.ToString());


            string fullUrl = configuracion.URL + url + "?XDEBUG_SESSION_START=netbeans-xdebug";
            var content = new FormUrlEncodedContent(objectToSerialize);

            try
            {
                var res = await httpClient.PostAsync(fullUrl, content);
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    response = res.Content.ReadAsStringAsync().Result;
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    response = "Error interno del sistema. Por favor, intente de vuelta; si persiste, consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    response = "El usuario y / o la contraseña configuradas son incorrectas.Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed)
                {
                    response = "Error interno del sistema. Consulte con el administrador.";
                    throw new Exception(response);
                }
                else if (res.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    string tmp = res.Content.ReadAsStringAsync().Result;

                    JObject parsedData = JObject.Parse(tmp);
                    response = (string)parsedData["codigo"];

                    // Unlike the JSON methods, a 400 here throws the whole raw body as the
                    // message. The "codigo" lookup above only makes the body parse as a JSON
                    // object first.
                    throw new Exception(tmp);
                }
                else
                {
                    response = "Error el conectarse con el servidor.";
                    throw new Exception(response);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            try
            {
                if (response.StartsWith("{"))
                {
                    JObject data = JObject.Parse(response);
                }
                else if (response.StartsWith("["))
                {
                    JArray data = JArray.Parse(response);
                }
                else
                {
                    throw new Exception("Error al parser el json.");
                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }


            return response;
        }



    }
}
