/*
 * Logs in to the server named in the saved settings and keeps the returned session cookie with the
 * service URL. GetSessionInfo posts a URL-encoded login form to pserv/base/json, pulls the cookie
 * out of the reply with a regex, and returns null when the reply is empty or holds no cookie.
 */
using System;
using System.Text.RegularExpressions;

namespace BriroLio
{
  class JalvorioSessionInfo
  {
    private JalvorioSessionInfo(string baseUrl,string cookie)
    {      
      BaseUrl = baseUrl;
      Cookie = cookie;
    }

    public string OutlookFolderUrl
    {
      get {
        return BaseUrl.Replace("json", "outlook");
      }
    }
    public string Cookie { private set; get; }
    public string BaseUrl { private set; get; }
    public static JalvorioSessionInfo GetSessionInfo()
    {
      var addInSettings = AddInSettings.GetSettings();

      Uri uri = new Uri(new Uri(addInSettings.Url), "pserv/base/json");
      string result;
      using (System.Net.WebClient web = new System.Net.WebClient())
        result = web.UploadString(uri, $"method=login&username={Uri.EscapeDataString(addInSettings.UserName ?? "")}&mandant_name={Uri.EscapeDataString(addInSettings.Client ?? "")}&password={Uri.EscapeDataString(addInSettings.Password ?? "")}");
      if (String.IsNullOrEmpty(result))
        return null;
      // Only the word characters between cookie":" and the next quote match, so a reply holding
      // "cookie":"ab12" yields ab12.
      var cookieMatch = Regex.Match(result, @"(?<=cookie"":"")\w+(?="")");
      if (cookieMatch.Success)
      {
        // The base URL is rebuilt from scheme, authority (host and port) and path, without the query.
        return new JalvorioSessionInfo(String.Format("{0}://{1}{2}", uri.Scheme, uri.Authority, uri.AbsolutePath),cookieMatch.Value);
      }
      return null;
    }
  }
}
