/*
 * Reads query-string values from the navigation manager's current address, parsing the query again
 * on every call.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using Microsoft.AspNetCore.Components;

namespace BankCalculator.Client.Extensions
{
	public static class NavigationManagerExtensions
	{
		public static NameValueCollection QueryString(this NavigationManager navigationManager)
		{
			var uri = new Uri(navigationManager.Uri);
			return HttpUtility.ParseQueryString(uri.Query);
		}

		public static string QueryString(this NavigationManager navigationManager, string key)
		{
			// Returns null when the key is absent from the query.
			return navigationManager.QueryString()[key];
		}
	}
}
