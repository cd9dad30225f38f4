/*
 * Renders routed pages as usual, but a page marked with the authorization attribute is not
 * rendered while the auth service reports no signed-in user; the visitor is sent to login instead.
 */
using System;
using System.Net;
using BankCalculator.Client.Service.Interface;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BankCalculator.Client.Common
{
	public class AppRouteView : RouteView
	{
		[Inject]
		public NavigationManager NavigationManager { get; set; }

		[Inject]
		public IAuthService AuthService { get; set; }

		protected override void Render(RenderTreeBuilder builder)
		{
			if (Attribute.GetCustomAttribute(RouteData.PageType, typeof(AuthorizeAttribute)) is not null && !AuthService.Authorized)
			{
				// The current path and query are encoded so that they travel as a single returnUrl
				// value.
				var url = WebUtility.UrlEncode(new Uri(NavigationManager.Uri).PathAndQuery);
				NavigationManager.NavigateTo($"login?returnUrl={url}");
			}
			else
			{
				base.Render(builder);
			}
		}
	}
}
