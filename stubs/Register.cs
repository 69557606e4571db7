// Stand-in for the maker's registration service (BFDX.Register): RegisterServer starts and keeps the
// language, and frmRegister takes a registration code, which the service always refuses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BFDX.Register
{
    public static class RegisterServer
    {
        private static string product;

        public static string Language { get; set; }

        public static bool Initialize(string productName, string version, string company, bool online)
        {
            product = productName + " " + version;
            return true;
        }

        internal static string GetProduct()
        {
            return product;
        }

        public static bool Register(string code)
        {
            return false;
        }
    }

    public sealed class frmRegister : Form
    {
        private readonly TextBox txtCode = new TextBox();
        private readonly Button btnRegister = new Button();
        private readonly Label lblState = new Label();

        public frmRegister()
        {
            bool zh = RegisterServer.Language == "zh-CN";
            Text = (zh ? "注册 " : "Register ") + RegisterServer.GetProduct();
            ClientSize = new Size(360, 110);
            txtCode.SetBounds(12, 12, 336, 24);
            btnRegister.SetBounds(12, 44, 100, 28);
            btnRegister.Text = zh ? "注册" : "Register";
            btnRegister.Click += btnRegister_Click;
            lblState.SetBounds(12, 80, 336, 24);
            lblState.Text = zh ? "请输入注册码。" : "Enter the registration code.";
            Controls.AddRange(new Control[] { txtCode, btnRegister, lblState });
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            bool zh = RegisterServer.Language == "zh-CN";
            if (RegisterServer.Register(txtCode.Text))
            {
                Close();
            }
            else
            {
                lblState.Text = zh ? "注册码无效。" : "The registration code was refused.";
            }
        }
    }
}
