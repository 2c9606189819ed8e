/// <summary>
/// Shows an error page made of the shared top, left and bottom user controls and a form. Page_Load
/// does nothing, and Profile and ApplicationInstance are typed views of the current request's
/// profile and application.
/// </summary>
public class ErrorPage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected Controllers_Top Top1;
    protected Controllers_Left Left1;
    protected Controllers_Bottom Bottom1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
