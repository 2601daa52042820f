using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace EasyWS.ir.obvetec
{
	[DesignerCategory("code")]
	[WebServiceBinding(Name = "WebServiceSoap", Namespace = "http://tempuri.org/")]
	[DebuggerStepThrough]
	[GeneratedCode("System.Web.Services", "4.8.3761.0")]
	public class WebService : SoapHttpClientProtocol
	{
		private SendOrPostCallback helloWorldOperationCompleted;

		private SendOrPostCallback getProfileOperationCompleted;

		private SendOrPostCallback addCommentOperationCompleted;

		private SendOrPostCallback sendCommentOperationCompleted;

		private SendOrPostCallback getCommentsOperationCompleted;

		private SendOrPostCallback getCommentsSearchOperationCompleted;

		private SendOrPostCallback getFormatOperationCompleted;

		private SendOrPostCallback forgotSoftwarePasswordOperationCompleted;

		private bool useDefaultCredentialsSetExplicitly;

		public WebService()
		{
			base.Url = DalroTor.Properties.Settings.Default.EasyWS_ir_obvetec_WebService;
			if (IsLocalFileSystemWebService(base.Url))
			{
				base.UseDefaultCredentials = true;
				useDefaultCredentialsSetExplicitly = false;
			}
			else
			{
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		public new string Url
		{
			get
			{
				return base.Url;
			}
			set
			{
				if (IsLocalFileSystemWebService(base.Url) && !useDefaultCredentialsSetExplicitly && !IsLocalFileSystemWebService(value))
				{
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}

		public new bool UseDefaultCredentials
		{
			get
			{
				return base.UseDefaultCredentials;
			}
			set
			{
				base.UseDefaultCredentials = value;
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		public event HelloWorldCompletedEventHandler HelloWorldCompleted;

		public event GetProfileCompletedEventHandler GetProfileCompleted;

		public event AddCommentCompletedEventHandler AddCommentCompleted;

		public event SendCommentCompletedEventHandler SendCommentCompleted;

		public event GetCommentsCompletedEventHandler GetCommentsCompleted;

		public event GetCommentsSearchCompletedEventHandler GetCommentsSearchCompleted;

		public event GetFormatCompletedEventHandler GetFormatCompleted;

		public event ForgotSoftwarePasswordCompletedEventHandler ForgotSoftwarePasswordCompleted;

		[SoapDocumentMethod("http://tempuri.org/HelloWorld", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string HelloWorld()
		{
			object[] array = Invoke(StringTable.StringTable.GetText(0), new object[0]);
			return (string)array[0];
		}

		public void HelloWorldAsync()
		{
			HelloWorldAsync(null);
		}

		public void HelloWorldAsync(object userState)
		{
			if (helloWorldOperationCompleted == null)
			{
				helloWorldOperationCompleted = OnHelloWorldOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(0), new object[0], helloWorldOperationCompleted, userState);
		}

		private void OnHelloWorldOperationCompleted(object arg)
		{
			if (HelloWorldCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/GetProfile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetProfile(string pass, string customerCode)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(324), new object[2] { pass, customerCode });
			return (string)array[0];
		}

		public void GetProfileAsync(string pass, string customerCode)
		{
			GetProfileAsync(pass, customerCode, null);
		}

		public void GetProfileAsync(string pass, string customerCode, object userState)
		{
			if (getProfileOperationCompleted == null)
			{
				getProfileOperationCompleted = OnGetProfileOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(324), new object[2] { pass, customerCode }, getProfileOperationCompleted, userState);
		}

		private void OnGetProfileOperationCompleted(object arg)
		{
			if (GetProfileCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetProfileCompleted(this, new GetProfileCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/AddComment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool AddComment(string pass, string customerCode, string productID, string commentBody)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(348), new object[4] { pass, customerCode, productID, commentBody });
			return (bool)array[0];
		}

		public void AddCommentAsync(string pass, string customerCode, string productID, string commentBody)
		{
			AddCommentAsync(pass, customerCode, productID, commentBody, null);
		}

		public void AddCommentAsync(string pass, string customerCode, string productID, string commentBody, object userState)
		{
			if (addCommentOperationCompleted == null)
			{
				addCommentOperationCompleted = OnAddCommentOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(348), new object[4] { pass, customerCode, productID, commentBody }, addCommentOperationCompleted, userState);
		}

		private void OnAddCommentOperationCompleted(object arg)
		{
			if (AddCommentCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				AddCommentCompleted(this, new AddCommentCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/SendComment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool SendComment(string pass, string customerCode, string productID, string ParentID, string ProductVersion, string commentBody)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(372), new object[6] { pass, customerCode, productID, ParentID, ProductVersion, commentBody });
			return (bool)array[0];
		}

		public void SendCommentAsync(string pass, string customerCode, string productID, string ParentID, string ProductVersion, string commentBody)
		{
			SendCommentAsync(pass, customerCode, productID, ParentID, ProductVersion, commentBody, null);
		}

		public void SendCommentAsync(string pass, string customerCode, string productID, string ParentID, string ProductVersion, string commentBody, object userState)
		{
			if (sendCommentOperationCompleted == null)
			{
				sendCommentOperationCompleted = OnSendCommentOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(372), new object[6] { pass, customerCode, productID, ParentID, ProductVersion, commentBody }, sendCommentOperationCompleted, userState);
		}

		private void OnSendCommentOperationCompleted(object arg)
		{
			if (SendCommentCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				SendCommentCompleted(this, new SendCommentCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/GetComments", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetComments(string password, string productID, string rowIndex)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(398), new object[3] { password, productID, rowIndex });
			return (string)array[0];
		}

		public void GetCommentsAsync(string password, string productID, string rowIndex)
		{
			GetCommentsAsync(password, productID, rowIndex, null);
		}

		public void GetCommentsAsync(string password, string productID, string rowIndex, object userState)
		{
			if (getCommentsOperationCompleted == null)
			{
				getCommentsOperationCompleted = OnGetCommentsOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(398), new object[3] { password, productID, rowIndex }, getCommentsOperationCompleted, userState);
		}

		private void OnGetCommentsOperationCompleted(object arg)
		{
			if (GetCommentsCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetCommentsCompleted(this, new GetCommentsCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/GetCommentsSearch", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetCommentsSearch(string password, string productID, string searchText)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(424), new object[3] { password, productID, searchText });
			return (string)array[0];
		}

		public void GetCommentsSearchAsync(string password, string productID, string searchText)
		{
			GetCommentsSearchAsync(password, productID, searchText, null);
		}

		public void GetCommentsSearchAsync(string password, string productID, string searchText, object userState)
		{
			if (getCommentsSearchOperationCompleted == null)
			{
				getCommentsSearchOperationCompleted = OnGetCommentsSearchOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(424), new object[3] { password, productID, searchText }, getCommentsSearchOperationCompleted, userState);
		}

		private void OnGetCommentsSearchOperationCompleted(object arg)
		{
			if (GetCommentsSearchCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetCommentsSearchCompleted(this, new GetCommentsSearchCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/GetFormat", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetFormat(string password)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(462), new object[1] { password });
			return (string)array[0];
		}

		public void GetFormatAsync(string password)
		{
			GetFormatAsync(password, null);
		}

		public void GetFormatAsync(string password, object userState)
		{
			if (getFormatOperationCompleted == null)
			{
				getFormatOperationCompleted = OnGetFormatOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(462), new object[1] { password }, getFormatOperationCompleted, userState);
		}

		private void OnGetFormatOperationCompleted(object arg)
		{
			if (GetFormatCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetFormatCompleted(this, new GetFormatCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://tempuri.org/ForgotSoftwarePassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool ForgotSoftwarePassword(string pass, string softwareName, string customerCode, string easyUser, string easyPass)
		{
			object[] array = Invoke(StringTable.StringTable.GetText(484), new object[5] { pass, softwareName, customerCode, easyUser, easyPass });
			return (bool)array[0];
		}

		public void ForgotSoftwarePasswordAsync(string pass, string softwareName, string customerCode, string easyUser, string easyPass)
		{
			ForgotSoftwarePasswordAsync(pass, softwareName, customerCode, easyUser, easyPass, null);
		}

		public void ForgotSoftwarePasswordAsync(string pass, string softwareName, string customerCode, string easyUser, string easyPass, object userState)
		{
			if (forgotSoftwarePasswordOperationCompleted == null)
			{
				forgotSoftwarePasswordOperationCompleted = OnForgotSoftwarePasswordOperationCompleted;
			}
			InvokeAsync(StringTable.StringTable.GetText(484), new object[5] { pass, softwareName, customerCode, easyUser, easyPass }, forgotSoftwarePasswordOperationCompleted, userState);
		}

		private void OnForgotSoftwarePasswordOperationCompleted(object arg)
		{
			if (ForgotSoftwarePasswordCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				ForgotSoftwarePasswordCompleted(this, new ForgotSoftwarePasswordCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}

		private bool IsLocalFileSystemWebService(string url)
		{
			if (((url != null) & (url != string.Empty)) && new Uri(url) is Uri uri && uri.Port >= 1024 && string.Compare(uri.Host, StringTable.StringTable.GetText(46), StringComparison.OrdinalIgnoreCase) == 0)
			{
				return true;
			}
			return false;
		}
	}
}
