/*
 * Renders a web control made of a text box and a button, and keeps both strings in view state
 * across postbacks. On postback the framework passes the text box value to LoadPostData, which
 * stores it and reports whether it changed. A true result makes the framework later call
 * RaisePostDataChangedEvent, which raises Change. Clicking the button posts back with this control
 * as the target, so RaisePostBackEvent raises Click.
 */
namespace Interval.Examples.ServerControls {
    using System;
    using System.ComponentModel;
    using System.Collections.Specialized;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [
    DefaultEvent("Click"),
    DefaultProperty("Text"),
    ToolboxData("<{0}:SampleEventsControl runat=server></{0}:SampleEventsControl>"),
    ]

    public class SampleEventsControl : WebControl, IPostBackDataHandler, IPostBackEventHandler {
        public event EventHandler Click;
        
        public event EventHandler Change;
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string TextBoxText {
            get {
                // A value that was never set reads as an empty string rather than null.
                string textBoxText = (string) ViewState["textBoxText"];
                return (textBoxText == null) ? String.Empty : textBoxText;
            }
            set {
                ViewState["textBoxText"] = value;
            }
        }
        
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string Text {
            get {
                String s = (String)ViewState["Text"];
                return((s == null) ? String.Empty : s);
            }
            set {
                ViewState["Text"] = value;
            }
        }
        
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection) {
            // The key is this control's UniqueID, which RenderContents uses as the text input's
            // name. For example, a stored "" and a posted "abc" stores "abc" and returns true.
            String newValue = postCollection[postDataKey];
            String previousValue = TextBoxText;
    
            if (newValue != previousValue) {
                TextBoxText = newValue;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// The framework calls this only when LoadPostData returned true, after post data has been
        /// loaded.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent() {
            OnChange(new EventArgs());
        }
        
        void IPostBackEventHandler.RaisePostBackEvent(String eventArgument) {
            OnClick(new EventArgs());
        }
        
        protected override void RenderContents(HtmlTextWriter writer) {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, TextBoxText);
            writer.RenderBeginTag(HtmlTextWriterTag.Input) ;
            writer.RenderEndTag() ;

            writer.WriteFullBeginTag("br/");
            writer.WriteFullBeginTag("br/");

            // The script posts the form back naming this control, which routes to
            // RaisePostBackEvent and so to Click.
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, Page.GetPostBackEventReference(this));
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "_button");
            writer.RenderBeginTag(HtmlTextWriterTag.Button);
            writer.Write(Text);
            writer.RenderEndTag();
        }
        
        /// <summary>
        /// Subclasses can override this to act before or instead of raising Click.
        /// </summary>
        protected virtual void OnClick(EventArgs e) {
            if (Click != null)
                Click(this, e);
        }
        
        protected virtual void OnChange(EventArgs e) {
            if (Change != null)
                Change(this, e);
        }
    }
}
