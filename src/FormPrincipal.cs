/*
 * Main window of the magnifier: it shows the zoom factor, switches the magnifier on and off, opens
 * modal dialogs for magnifier type and mouse settings, and saves or loads configuration. The
 * values themselves live in the singletons Magnificador.Instance, Controlador.Instance and
 * Configuration.Instance. After each change the form reads them back to update its label and
 * toggle button. Button images follow the high-contrast setting and are reapplied whenever the
 * system reports a user-preference change. The magnifier is hidden when the form loads and again
 * when it closes.
 */
namespace Sydalix
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Resources;

    using Microsoft.Win32;
    using System.ComponentModel;

    public class FormPrincipal : System.Windows.Forms.Form
    {
        /// <summary>
        /// The SystemEvents handler is removed outside the disposing check, so it is unhooked on
        /// both the explicit and the finalizer path.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(UserPreferenceChanged);
            base.Dispose(disposing);
        }
        private System.Windows.Forms.MenuStrip configMenu;
        private System.Windows.Forms.ToolStripMenuItem menuFile;

        private System.Windows.Forms.GroupBox GrBoxAumento;
        private System.Windows.Forms.Label tbFactor;
        private System.Windows.Forms.Button btnEnableMagnifier;
        private System.Windows.Forms.Button btnSubstractFactor;
        private System.Windows.Forms.Button btnAddFactor;
        private System.Windows.Forms.GroupBox grBoxMejoras;
        private System.Windows.Forms.Button btnPointer;
        private System.Windows.Forms.ToolStripMenuItem menuSaveConfig;
        private System.Windows.Forms.ToolStripMenuItem menuLoadConfig;
        private System.Windows.Forms.ToolStripMenuItem menuExit;

        private System.Windows.Forms.ToolStripMenuItem menuScreen;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStripMenuItem menuMouse;

        private System.Windows.Forms.ToolStripMenuItem menuContainer;
        /// <summary>
        /// Maps controls to topics in the help file set through HelpNamespace; only controls with
        /// SetShowHelp true also show their help string.
        /// </summary>
        private System.Windows.Forms.HelpProvider CNetHelpProvider;
        private System.Windows.Forms.Button btnContainer;
        private System.Windows.Forms.ToolStripMenuItem menuMouseSettings;
        private System.Windows.Forms.ToolStripMenuItem menuMagnifier;
        private System.Windows.Forms.ToolStripMenuItem menuMagnifierSettings;
        
        /// <summary>
        /// The "Ajustes..." entries under Lupa and Ratón reuse the button click handlers, so the
        /// menu and the buttons open the same dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPrincipal));
            configMenu = new MenuStrip();
            menuFile = new ToolStripMenuItem();
            menuSaveConfig = new ToolStripMenuItem();
            menuLoadConfig = new ToolStripMenuItem();
            menuExit = new ToolStripMenuItem();
            menuMagnifier = new ToolStripMenuItem();
            menuMagnifierSettings = new ToolStripMenuItem();
            menuMouse = new ToolStripMenuItem();
            menuMouseSettings = new ToolStripMenuItem();
            menuHelp = new ToolStripMenuItem();
            menuAbout = new ToolStripMenuItem();
            menuScreen = new ToolStripMenuItem();
            menuContainer = new ToolStripMenuItem();
            GrBoxAumento = new GroupBox();
            tbFactor = new Label();
            btnEnableMagnifier = new Button();
            btnSubstractFactor = new Button();
            btnAddFactor = new Button();
            grBoxMejoras = new GroupBox();
            btnContainer = new Button();
            btnPointer = new Button();
            CNetHelpProvider = new HelpProvider();
            configMenu.SuspendLayout();
            GrBoxAumento.SuspendLayout();
            grBoxMejoras.SuspendLayout();
            SuspendLayout();
            // 
            // configMenu
            // 
            configMenu.Items.AddRange(new ToolStripItem[] {
            menuFile,
            menuMagnifier,
            menuMouse,
            menuHelp});
            configMenu.Location = new Point(0, 0);
            configMenu.Name = "configMenu";
            configMenu.Padding = new Padding(7, 2, 0, 2);
            configMenu.Size = new Size(554, 30);
            configMenu.TabIndex = 0;
            // 
            // menuFile
            // 
            menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            menuSaveConfig,
            menuLoadConfig,
            menuExit});
            menuFile.Font = new Font("Arial", 11F);
            menuFile.Name = "menuFile";
            menuFile.Size = new Size(85, 26);
            menuFile.Text = "&Archivo";
            // 
            // menuSaveConfig
            // 
            menuSaveConfig.Name = "menuSaveConfig";
            menuSaveConfig.Size = new Size(260, 26);
            menuSaveConfig.Text = "&Guardar configuración";
            menuSaveConfig.Click += new EventHandler(this.menuSaveConfig_Click);
            // 
            // menuLoadConfig
            // 
            menuLoadConfig.Name = "menuLoadConfig";
            menuLoadConfig.Size = new Size(260, 26);
            menuLoadConfig.Text = "&Cargar configuración";
            menuLoadConfig.Click += new EventHandler(this.menuLoadConfig_Click);
            // 
            // menuExit
            // 
            menuExit.Name = "menuExit";
            menuExit.Size = new Size(152, 26);
            menuExit.Text = "&Salir";
            menuExit.Click += new EventHandler(this.menuExit_Click);
            // 
            // menuMagnifier
            // 
            menuMagnifier.DropDownItems.AddRange(new ToolStripItem[] {
            menuMagnifierSettings});
            menuMagnifier.Font = new Font("Arial", 11F);
            menuMagnifier.Name = "menuMagnifier";
            menuMagnifier.Size = new Size(64, 26);
            menuMagnifier.Text = "&Lupa";
            // 
            // menuMagnifierSettings
            // 
            menuMagnifierSettings.Name = "menuMagnifierSettings";
            menuMagnifierSettings.Size = new Size(158, 26);
            menuMagnifierSettings.Text = "&Ajustes...";
            menuMagnifierSettings.Click += new EventHandler(this.btnContainer_Click);
            // 
            // menuMouse
            // 
            menuMouse.DropDownItems.AddRange(new ToolStripItem[] {
            menuMouseSettings});
            menuMouse.Font = new Font("Arial", 11F);
            menuMouse.Name = "menuMouse";
            menuMouse.Size = new Size(72, 26);
            menuMouse.Text = "&Ratón";
            // 
            // menuMouseSettings
            // 
            menuMouseSettings.Name = "menuMouseSettings";
            menuMouseSettings.Size = new Size(158, 26);
            menuMouseSettings.Text = "&Ajustes...";
            menuMouseSettings.Click += new EventHandler(this.btnPointer_Click);
            // 
            // menuHelp
            // 
            menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            menuAbout});
            menuHelp.Font = new Font("Arial", 11F);
            menuHelp.Name = "menuHelp";
            menuHelp.Size = new Size(75, 26);
            menuHelp.Text = "A&yuda";
            // 
            // menuAbout
            // 
            menuAbout.Image = (Image)resources.GetObject("menuAbout.Image");
            menuAbout.Name = "menuAbout";
            menuAbout.Size = new Size(187, 26);
            menuAbout.Text = "Acerca &de ...";
            menuAbout.Click += new EventHandler(this.menuAbout_Click);
            // 
            // menuScreen
            // 
            menuScreen.DropDownItems.AddRange(new ToolStripItem[] {
            menuContainer});
            menuScreen.Font = new Font("Arial", 11F);
            menuScreen.Name = "menuScreen";
            menuScreen.Size = new Size(64, 26);
            menuScreen.Text = "&Lupa";
            // 
            // menuContainer
            // 
            menuContainer.Name = "menuContainer";
            menuContainer.Size = new Size(209, 26);
            menuContainer.Text = "&Tipos de lupa...";
            menuContainer.Click += new EventHandler(this.btnContainer_Click);
            // 
            // GrBoxAumento
            // 
            GrBoxAumento.AccessibleDescription = "Contenedor Aumentos";
            GrBoxAumento.AccessibleName = "Contenedor Aumentos";
            GrBoxAumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            GrBoxAumento.Controls.Add(this.tbFactor);
            GrBoxAumento.Controls.Add(this.btnEnableMagnifier);
            GrBoxAumento.Controls.Add(this.btnSubstractFactor);
            GrBoxAumento.Controls.Add(this.btnAddFactor);
            CNetHelpProvider.SetHelpKeyword(GrBoxAumento, "Sydalix_Form_FormPrincipal.htm#FormPrincipal_GrBoxAumento");
            CNetHelpProvider.SetHelpNavigator(GrBoxAumento, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(GrBoxAumento, "");
            GrBoxAumento.Location = new System.Drawing.Point(12, 34);
            GrBoxAumento.Name = "GrBoxAumento";
            CNetHelpProvider.SetShowHelp(GrBoxAumento, false);
            GrBoxAumento.Size = new System.Drawing.Size(314, 126);
            GrBoxAumento.TabIndex = 1;
            GrBoxAumento.TabStop = false;
            GrBoxAumento.Text = "Aumentos";
            // 
            // tbFactor
            // 
            this.tbFactor.AccessibleDescription = "Etiqueta con el Factor de Ampliación";
            this.tbFactor.AccessibleName = "Etiqueta con el Factor de Ampliación";
            this.tbFactor.BackColor = System.Drawing.SystemColors.Window;
            this.tbFactor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbFactor.Font = new System.Drawing.Font("Arial", 30F);
            CNetHelpProvider.SetHelpKeyword(this.tbFactor, "Sydalix_Form_FormPrincipal.htm#FormPrincipal_factorTextBox");
            CNetHelpProvider.SetHelpNavigator(this.tbFactor, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(this.tbFactor, "Este número muestra el factor de ampliación establecido.");
            this.tbFactor.Location = new System.Drawing.Point(193, 23);
            this.tbFactor.Name = "tbFactor";
            CNetHelpProvider.SetShowHelp(this.tbFactor, true);
            this.tbFactor.Size = new System.Drawing.Size(111, 97);
            this.tbFactor.TabIndex = 3;
            this.tbFactor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnableMagnifier
            // 
            this.btnEnableMagnifier.AccessibleDescription = "Botón para habilitar o deshabilitar";
            this.btnEnableMagnifier.AccessibleName = "Botón para habilitar o deshabilitar";
            this.btnEnableMagnifier.Font = new Font("Arial", 10F, FontStyle.Bold);
            CNetHelpProvider.SetHelpKeyword(this.btnEnableMagnifier, "Encendido");
            CNetHelpProvider.SetHelpNavigator(this.btnEnableMagnifier, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(this.btnEnableMagnifier, "Activa/Desactiva la aplicación");
            this.btnEnableMagnifier.Image = (Image)resources.GetObject("btnEnableMagnifier.Image");
            this.btnEnableMagnifier.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnableMagnifier.Location = new System.Drawing.Point(7, 23);
            this.btnEnableMagnifier.Name = "btnEnableMagnifier";
            CNetHelpProvider.SetShowHelp(this.btnEnableMagnifier, true);
            this.btnEnableMagnifier.Size = new System.Drawing.Size(96, 97);
            this.btnEnableMagnifier.TabIndex = 0;
            this.btnEnableMagnifier.Text = "Activar";
            this.btnEnableMagnifier.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEnableMagnifier.UseVisualStyleBackColor = true;
            this.btnEnableMagnifier.Click += new System.EventHandler(this.btnEnableMagnifier_Click);
            // 
            // btnSubstractFactor
            // 
            this.btnSubstractFactor.AccessibleDescription = "Botón reducir Zoom";
            this.btnSubstractFactor.AccessibleName = "Botón reducir Zoom";
            this.btnSubstractFactor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSubstractFactor.BackgroundImage = (Image)resources.GetObject("btnSubstractFactor.BackgroundImage");
            this.btnSubstractFactor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSubstractFactor.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            CNetHelpProvider.SetHelpKeyword(this.btnSubstractFactor, "Disminuir");
            CNetHelpProvider.SetHelpNavigator(this.btnSubstractFactor, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(this.btnSubstractFactor, "Permite disminuir el factor de ampliación.");
            this.btnSubstractFactor.Location = new System.Drawing.Point(109, 72);
            this.btnSubstractFactor.Name = "btnSubstractFactor";
            CNetHelpProvider.SetShowHelp(this.btnSubstractFactor, true);
            this.btnSubstractFactor.Size = new System.Drawing.Size(76, 48);
            this.btnSubstractFactor.TabIndex = 2;
            this.btnSubstractFactor.UseVisualStyleBackColor = true;
            this.btnSubstractFactor.Click += new System.EventHandler(this.btnSubstractFactor_Click);
            // 
            // btnAddFactor
            // 
            this.btnAddFactor.AccessibleDescription = "Botón ampliar Zoom";
            this.btnAddFactor.AccessibleName = "Botón ampliar Zoom";
            this.btnAddFactor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddFactor.BackgroundImage = (Image)resources.GetObject("btnAddFactor.BackgroundImage");
            this.btnAddFactor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddFactor.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            CNetHelpProvider.SetHelpKeyword(this.btnAddFactor, "Aumentar");
            CNetHelpProvider.SetHelpNavigator(this.btnAddFactor, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(this.btnAddFactor, "Permite aumentar el factor de ampliación.");
            this.btnAddFactor.Location = new System.Drawing.Point(109, 23);
            this.btnAddFactor.Name = "btnAddFactor";
            CNetHelpProvider.SetShowHelp(this.btnAddFactor, true);
            this.btnAddFactor.Size = new System.Drawing.Size(76, 48);
            this.btnAddFactor.TabIndex = 1;
            this.btnAddFactor.UseVisualStyleBackColor = true;
            this.btnAddFactor.Click += new System.EventHandler(this.btnAddFactor_Click);
            // 
            // grBoxMejoras
            // 
            grBoxMejoras.AccessibleDescription = "Contenedor Mejoras";
            grBoxMejoras.AccessibleName = "Contenedor Mejoras";
            grBoxMejoras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            grBoxMejoras.Controls.Add(btnContainer);
            grBoxMejoras.Controls.Add(btnPointer);
            CNetHelpProvider.SetHelpKeyword(grBoxMejoras, "Sydalix_Form_FormPrincipal.htm#FormPrincipal_grBoxMejoras");
            CNetHelpProvider.SetHelpNavigator(grBoxMejoras, System.Windows.Forms.HelpNavigator.Topic);
            grBoxMejoras.Location = new System.Drawing.Point(332, 34);
            grBoxMejoras.Name = "grBoxMejoras";
            CNetHelpProvider.SetShowHelp(grBoxMejoras, false);
            grBoxMejoras.Size = new System.Drawing.Size(210, 126);
            grBoxMejoras.TabIndex = 3;
            grBoxMejoras.TabStop = false;
            grBoxMejoras.Text = "Ajustes";
            // 
            // btnContainer
            // 
            btnContainer.AccessibleDescription = "Botón tipos de lupa";
            btnContainer.AccessibleName = "Botón tipos de lupa";
            btnContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnContainer.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold);
            CNetHelpProvider.SetHelpKeyword(btnContainer, "Lupas");
            CNetHelpProvider.SetHelpNavigator(btnContainer, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(btnContainer, "Muestra la ventana que permite seleccionar un tipo de lupa distinta.");
            btnContainer.Image = (Image)resources.GetObject("btnContainer.Image");
            btnContainer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnContainer.Location = new System.Drawing.Point(6, 23);
            btnContainer.Name = "btnContainer";
            CNetHelpProvider.SetShowHelp(btnContainer, true);
            btnContainer.Size = new System.Drawing.Size(95, 97);
            btnContainer.TabIndex = 2;
            btnContainer.Text = "&Lupa";
            btnContainer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnContainer.UseVisualStyleBackColor = true;
            btnContainer.Click += new System.EventHandler(this.btnContainer_Click);
            // 
            // btnPointer
            // 
            btnPointer.AccessibleDescription = "Botón puntero";
            btnPointer.AccessibleName = "Botón puntero";
            btnPointer.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            CNetHelpProvider.SetHelpKeyword(btnPointer, "Ratón");
            CNetHelpProvider.SetHelpNavigator(btnPointer, System.Windows.Forms.HelpNavigator.Topic);
            CNetHelpProvider.SetHelpString(btnPointer, "Muestra la ventana que permite cambiar el tamaño del puntero ampliado o activar/desacrivar y configurarle guías de seguimiento.");
            btnPointer.Image = (Image)resources.GetObject("btnPointer.Image");
            btnPointer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnPointer.Location = new System.Drawing.Point(107, 23);
            btnPointer.Name = "btnPointer";
            CNetHelpProvider.SetShowHelp(btnPointer, true);
            btnPointer.Size = new System.Drawing.Size(95, 97);
            btnPointer.TabIndex = 1;
            btnPointer.Text = "&Ratón";
            btnPointer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnPointer.UseVisualStyleBackColor = true;
            btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // CNetHelpProvider
            // 
            CNetHelpProvider.HelpNamespace = "AyudaSydalix.chm";
            // 
            // FormPrincipal
            // 
            this.AccessibleDescription = "Ventana Principal - Sydalix";
            this.AccessibleName = "Ventana Principal - Sydalix";
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 172);
            this.Controls.Add(this.grBoxMejoras);
            this.Controls.Add(this.GrBoxAumento);
            this.Controls.Add(this.configMenu);
            this.Font = new Font("Arial", 11F, FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            CNetHelpProvider.SetHelpKeyword(this, "Sydalix_Form_FormPrincipal.htm");
            CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.configMenu;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormPrincipal";
            CNetHelpProvider.SetShowHelp(this, false);
            this.Text = "Sydalix";
            this.FormClosing += new FormClosingEventHandler(FormPrincipal_FormClosing);
            this.Load += new EventHandler(FormPrincipal_Load);
            this.configMenu.ResumeLayout(false);
            this.configMenu.PerformLayout();
            GrBoxAumento.ResumeLayout(false);
            grBoxMejoras.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        public FormPrincipal()
        {
            InitializeComponent();
        
            // Runs before the subscription so the images match the current contrast mode from the
            // first paint.
            SetColorScheme();
            // SystemEvents is static, so this handler keeps the form reachable until it is
            // removed; Dispose removes it.
            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(UserPreferenceChanged);
            // The form keeps no factor of its own; the label always mirrors the singleton's value.
            tbFactor.Text = Magnificador.Instance.Factor.ToString();
        }

        private void UserPreferenceChanged(Object sender, UserPreferenceChangedEventArgs e)
        {
            SetColorScheme();
        }

        /// <summary>
        /// Picks the white or the normal image set from SystemInformation.HighContrast. The toggle
        /// image also depends on Activo, so an on or off state keeps its picture across a theme
        /// switch.
        /// </summary>
        private void SetColorScheme()
        {
            if (SystemInformation.HighContrast)
            {
                this.btnPointer.Image = Properties.Resources.punteroBlanco;
                this.btnAddFactor.Image = Properties.Resources.aumentoBlanco;
                this.btnSubstractFactor.Image = Properties.Resources.decrementoBlanco;
                this.btnContainer.Image = Properties.Resources.tiposBlanco;
                this.btnEnableMagnifier.Image = Magnificador.Instance.Activo ? Properties.Resources.encendidoBlanco : Properties.Resources.apagadoBlanco;
            }
            else
            {
                this.btnPointer.Image = Properties.Resources.punteroNormal;
                this.btnAddFactor.Image = Properties.Resources.aumentoNormal;
                this.btnSubstractFactor.Image = Properties.Resources.decrementoNormal;
                this.btnContainer.Image = Properties.Resources.tiposNormal;
                this.btnEnableMagnifier.Image = Magnificador.Instance.Activo ? Properties.Resources.encendidoNormal : Properties.Resources.apagadoNormal;
            }
          

        }

        /// <summary>
        /// The flag is flipped first and then read back, so ShowMagnifier receives the new state.
        /// </summary>
        private void btnEnableMagnifier_Click(object sender, EventArgs e)
        {
            Magnificador.Instance.Activo = !Magnificador.Instance.Activo;
            ShowMagnifier(Magnificador.Instance.Activo);
        }

        /// <summary>
        /// Example: the magnifier is off and the button is clicked, so Activo becomes true. The
        /// button turns flat, shows the on image and the text "Apagar", and only then is
        /// Controlador told to show the magnifier.
        /// </summary>
        private void ShowMagnifier(bool enable)
        {
            if (enable)
            {
                btnEnableMagnifier.Image = !SystemInformation.HighContrast ? Sydalix.Properties.Resources.encendidoNormal : Sydalix.Properties.Resources.encendidoBlanco;
                btnEnableMagnifier.FlatStyle = FlatStyle.Flat;
                btnEnableMagnifier.Text = "Apagar";
            }
            else
            {
                btnEnableMagnifier.Image = !SystemInformation.HighContrast ? Sydalix.Properties.Resources.apagadoNormal : Sydalix.Properties.Resources.apagadoBlanco;
                btnEnableMagnifier.FlatStyle = FlatStyle.Standard;
                btnEnableMagnifier.Text = "Encender";
            }
            Controlador.Instance.ShowMagnifier(enable);
        }

        /// <summary>
        /// Forms shown with ShowDialog are not disposed when closed, so Dispose is called once the
        /// dialog returns.
        /// </summary>
        private void btnContainer_Click(object sender, EventArgs e)
        {
            FormTipoContenedor frmTipo = new FormTipoContenedor();
            frmTipo.ShowDialog();
            frmTipo.Dispose();
        }

        /// <summary>
        /// The label is rewritten from whatever factor the singleton holds after the call. Refresh
        /// repaints it at once instead of waiting for the message loop.
        /// </summary>
        private void btnAddFactor_Click(object sender, EventArgs e)
        {
            Magnificador.Instance.IncrementaFactor();
            tbFactor.Text = Magnificador.Instance.Factor.ToString();
            tbFactor.Refresh();
        }

        /// <summary>
        /// Same as the increment handler, in the other direction.
        /// </summary>
        private void btnSubstractFactor_Click(object sender, EventArgs e)
        {
            Magnificador.Instance.DecrementaFactor();
            tbFactor.Text = Magnificador.Instance.Factor.ToString();
            tbFactor.Refresh();
        }

        private void btnPointer_Click(object sender, EventArgs e)
        {
            FormPersonalizarAspectoRaton frmRaton = new FormPersonalizarAspectoRaton();
            frmRaton.ShowDialog();
            frmRaton.Dispose();
        }

        private void menuSaveConfig_Click(object sender, EventArgs e)
        {
            // Cursor.Current shows the wait cursor only until it is reset below.
            Cursor.Current = Cursors.WaitCursor;

            Configuration.Instance.SaveConfig();

            Cursor.Current = Cursors.Default;
        }

        private void menuLoadConfig_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Loading can change both Activo and Factor, so the toggle button, the Controlador
            // state and the label are all resynchronised afterwards.
            Configuration.Instance.LoadConfig();
            ShowMagnifier(Magnificador.Instance.Activo);
            tbFactor.Text = Magnificador.Instance.Factor.ToString();

            Cursor.Current = Cursors.Default;
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Closes the FormLupa singleton before this form; closing this form also raises
            // FormClosing, which hides the magnifier.
            FormLupa.Instance.Close();
            Close();
        }

        private void FormPrincipal_Load(object sender, EventArgs e)
        {
            // Hides the magnifier at startup whatever Activo holds.
            Controlador.Instance.ShowMagnifier(false);
        }

        private void FormPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the title-bar button, not only menuExit.
            Controlador.Instance.ShowMagnifier(false);
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            // The about dialog is modal and is disposed after it returns, like the other dialogs.
            FormAcercaDe frmAcercade = new FormAcercaDe();
            frmAcercade.ShowDialog();            
            frmAcercade.Dispose();
        }

    }
} 
