/*
 * Lets the user choose one of seven container modes, grouped as fixed or moving, plus smoothing
 * and color inversion, and writes the choice to Magnificador.Instance. On load the form reads the
 * current container's exact type and the two flags from that singleton, checks the matching radio
 * button and marks the matching button. Each mode button stores an integer code in tipo and moves
 * the bold label and flat button highlight through ActualizaAspecto. The radio handler enables
 * only the checked group's buttons and picks a default code for that group. Aceptar turns tipo
 * into a container through FactoriaTiposContenedor, while Cancelar closes without writing
 * anything.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using Sydalix.Properties;

namespace Sydalix
{
	// --------------------------------------------------------
	// Ventana de selección de la lupa
	public class FormTipoContenedor : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  		protected override void Dispose( bool disposing )
		{
			// Only when disposing is true are the designer components released; the base class is
			// always called so the form's own handle and controls are cleaned up.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTipoContenedor));
			this.groupBoxAjustes = new System.Windows.Forms.GroupBox();
			this.chkInversionColor = new System.Windows.Forms.CheckBox();
			this.chkSuavizado = new System.Windows.Forms.CheckBox();
			this.groupBoxTipoLupa = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.rbLupaMovil = new System.Windows.Forms.RadioButton();
			this.rbLupaFija = new System.Windows.Forms.RadioButton();
			this.btnLupa = new System.Windows.Forms.Button();
			this.btnFijaAbajo = new System.Windows.Forms.Button();
			this.lblLineaHorizontal = new System.Windows.Forms.Label();
			this.btnFijaDcha = new System.Windows.Forms.Button();
			this.lblLupa = new System.Windows.Forms.Label();
			this.btnFijaIzda = new System.Windows.Forms.Button();
			this.btnLineaHorizontal = new System.Windows.Forms.Button();
			this.btnCompleta = new System.Windows.Forms.Button();
			this.btnFijaArriba = new System.Windows.Forms.Button();
			this.lblCompleta = new System.Windows.Forms.Label();
			this.lblFijaArriba = new System.Windows.Forms.Label();
			this.lblFijaAbajo = new System.Windows.Forms.Label();
			this.lblFijaDcha = new System.Windows.Forms.Label();
			this.lblFijaIzda = new System.Windows.Forms.Label();
			this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
			this.botonAceptar = new System.Windows.Forms.Button();
			this.botonCancelar = new System.Windows.Forms.Button();
			this.groupBoxAjustes.SuspendLayout();
			this.groupBoxTipoLupa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxAjustes
			// 
			this.groupBoxAjustes.AccessibleDescription = "Contenedores con movimiento";
			this.groupBoxAjustes.AccessibleName = "Contenedores con movimiento";
			this.groupBoxAjustes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.groupBoxAjustes.Controls.Add(this.chkInversionColor);
			this.groupBoxAjustes.Controls.Add(this.chkSuavizado);
			this.groupBoxAjustes.Location = new System.Drawing.Point(10, 457);
			this.groupBoxAjustes.Name = "groupBoxAjustes";
			this.groupBoxAjustes.Size = new System.Drawing.Size(601, 96);
			this.groupBoxAjustes.TabIndex = 1;
			this.groupBoxAjustes.TabStop = false;
			this.groupBoxAjustes.Text = "Ajustes";
			// 
			// chkInversionColor
			// 
			this.chkInversionColor.AutoSize = true;
			this.chkInversionColor.Location = new System.Drawing.Point(9, 60);
			this.chkInversionColor.Name = "chkInversionColor";
			this.chkInversionColor.Size = new System.Drawing.Size(145, 21);
			this.chkInversionColor.TabIndex = 1;
			this.chkInversionColor.Text = "Inversión del color";
			this.chkInversionColor.UseVisualStyleBackColor = true;
			// 
			// chkSuavizado
			// 
			this.chkSuavizado.AutoSize = true;
			this.chkSuavizado.Location = new System.Drawing.Point(9, 28);
			this.chkSuavizado.Name = "chkSuavizado";
			this.chkSuavizado.Size = new System.Drawing.Size(96, 21);
			this.chkSuavizado.TabIndex = 0;
			this.chkSuavizado.Text = "Suavizado";
			this.chkSuavizado.UseVisualStyleBackColor = true;
			// 
			// groupBoxTipoLupa
			// 
			this.groupBoxTipoLupa.AccessibleDescription = "Formas estáticas";
			this.groupBoxTipoLupa.AccessibleName = "Formas estáticas";
			this.groupBoxTipoLupa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxTipoLupa.Controls.Add(this.pictureBox1);
			this.groupBoxTipoLupa.Controls.Add(this.rbLupaMovil);
			this.groupBoxTipoLupa.Controls.Add(this.rbLupaFija);
			this.groupBoxTipoLupa.Controls.Add(this.btnLupa);
			this.groupBoxTipoLupa.Controls.Add(this.btnFijaAbajo);
			this.groupBoxTipoLupa.Controls.Add(this.lblLineaHorizontal);
			this.groupBoxTipoLupa.Controls.Add(this.btnFijaDcha);
			this.groupBoxTipoLupa.Controls.Add(this.lblLupa);
			this.groupBoxTipoLupa.Controls.Add(this.btnFijaIzda);
			this.groupBoxTipoLupa.Controls.Add(this.btnLineaHorizontal);
			this.groupBoxTipoLupa.Controls.Add(this.btnCompleta);
			this.groupBoxTipoLupa.Controls.Add(this.btnFijaArriba);
			this.groupBoxTipoLupa.Controls.Add(this.lblCompleta);
			this.groupBoxTipoLupa.Controls.Add(this.lblFijaArriba);
			this.groupBoxTipoLupa.Controls.Add(this.lblFijaAbajo);
			this.groupBoxTipoLupa.Controls.Add(this.lblFijaDcha);
			this.groupBoxTipoLupa.Controls.Add(this.lblFijaIzda);
			this.groupBoxTipoLupa.Location = new System.Drawing.Point(11, 12);
			this.groupBoxTipoLupa.Name = "groupBoxTipoLupa";
			this.groupBoxTipoLupa.Size = new System.Drawing.Size(316, 439);
			this.groupBoxTipoLupa.TabIndex = 0;
			this.groupBoxTipoLupa.TabStop = false;
			this.groupBoxTipoLupa.Text = "Tipo de lupa";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pictureBox1.Location = new System.Drawing.Point(8, 286);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(297, 2);
			this.pictureBox1.TabIndex = 12;
			this.pictureBox1.TabStop = false;
			// 
			// rbLupaMovil
			// 
			this.rbLupaMovil.Location = new System.Drawing.Point(8, 294);
			this.rbLupaMovil.Name = "rbLupaMovil";
			this.rbLupaMovil.Size = new System.Drawing.Size(74, 26);
			this.rbLupaMovil.TabIndex = 11;
			this.rbLupaMovil.TabStop = true;
			this.rbLupaMovil.Text = "Móvil";
			this.rbLupaMovil.UseVisualStyleBackColor = true;
			this.rbLupaMovil.CheckedChanged += new System.EventHandler(this.rbLupaFija_CheckedChanged);
			// 
			// rbLupaFija
			// 
			this.rbLupaFija.AutoSize = true;
			this.rbLupaFija.Location = new System.Drawing.Point(8, 28);
			this.rbLupaFija.Name = "rbLupaFija";
			this.rbLupaFija.Size = new System.Drawing.Size(51, 21);
			this.rbLupaFija.TabIndex = 10;
			this.rbLupaFija.TabStop = true;
			this.rbLupaFija.Text = "Fija";
			this.rbLupaFija.UseVisualStyleBackColor = true;
			this.rbLupaFija.CheckedChanged += new System.EventHandler(this.rbLupaFija_CheckedChanged);
			// 
			// btnLupa
			// 
			this.btnLupa.AccessibleDescription = "Botón Lupa";
			this.btnLupa.AccessibleName = "Botón Lupa";
			this.btnLupa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnLupa, "Dinámica");
			this.CNetHelpProvider.SetHelpString(this.btnLupa, "Muestra la lupa como un cuadrado que sigue al puntero del ratón o el cursor a trav" +
					"és del escritorio.");
			this.btnLupa.Image = ((System.Drawing.Image)(resources.GetObject("btnLupa.Image")));
			this.btnLupa.Location = new System.Drawing.Point(37, 385);
			this.btnLupa.Name = "btnLupa";
			this.CNetHelpProvider.SetShowHelp(this.btnLupa, true);
			this.btnLupa.Size = new System.Drawing.Size(45, 45);
			this.btnLupa.TabIndex = 3;
			this.btnLupa.UseVisualStyleBackColor = true;
			this.btnLupa.Click += new System.EventHandler(this.buttonLupa_Click);
			// 
			// btnFijaAbajo
			// 
			this.btnFijaAbajo.AccessibleDescription = "Botón Fija Abajo";
			this.btnFijaAbajo.AccessibleName = "Botón Fija Abajo";
			this.btnFijaAbajo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnFijaAbajo, "Estática");
			this.CNetHelpProvider.SetHelpString(this.btnFijaAbajo, "Sitúa la lupa de forma fija a la mitad inferior de la pantalla.");
			this.btnFijaAbajo.Image = ((System.Drawing.Image)(resources.GetObject("btnFijaAbajo.Image")));
			this.btnFijaAbajo.Location = new System.Drawing.Point(129, 223);
			this.btnFijaAbajo.Name = "btnFijaAbajo";
			this.CNetHelpProvider.SetShowHelp(this.btnFijaAbajo, true);
			this.btnFijaAbajo.Size = new System.Drawing.Size(45, 45);
			this.btnFijaAbajo.TabIndex = 9;
			this.btnFijaAbajo.UseVisualStyleBackColor = true;
			this.btnFijaAbajo.Click += new System.EventHandler(this.buttonFijaAbajo_Click);
			// 
			// lblLineaHorizontal
			// 
			this.lblLineaHorizontal.AccessibleDescription = "Línea Horizontal";
			this.lblLineaHorizontal.AccessibleName = "Línea Horizontal";
			this.lblLineaHorizontal.AutoSize = true;
			this.lblLineaHorizontal.Location = new System.Drawing.Point(99, 340);
			this.lblLineaHorizontal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblLineaHorizontal.Name = "lblLineaHorizontal";
			this.lblLineaHorizontal.Size = new System.Drawing.Size(146, 22);
			this.lblLineaHorizontal.TabIndex = 0;
			this.lblLineaHorizontal.Text = "Línea Horizontal";
			// 
			// btnFijaDcha
			// 
			this.btnFijaDcha.AccessibleDescription = "Botón Fija Derecha";
			this.btnFijaDcha.AccessibleName = "Botón Fija Derecha";
			this.btnFijaDcha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnFijaDcha, "Estática");
			this.CNetHelpProvider.SetHelpString(this.btnFijaDcha, "Sitúa la lupa de forma fija a la mitad derecha de la pantalla.");
			this.btnFijaDcha.Image = ((System.Drawing.Image)(resources.GetObject("btnFijaDcha.Image")));
			this.btnFijaDcha.Location = new System.Drawing.Point(224, 150);
			this.btnFijaDcha.Name = "btnFijaDcha";
			this.CNetHelpProvider.SetShowHelp(this.btnFijaDcha, true);
			this.btnFijaDcha.Size = new System.Drawing.Size(45, 45);
			this.btnFijaDcha.TabIndex = 7;
			this.btnFijaDcha.UseVisualStyleBackColor = true;
			this.btnFijaDcha.Click += new System.EventHandler(this.buttonDerecha_Click);
			// 
			// lblLupa
			// 
			this.lblLupa.AccessibleDescription = "Lupa";
			this.lblLupa.AccessibleName = "Lupa";
			this.lblLupa.AutoSize = true;
			this.lblLupa.Location = new System.Drawing.Point(93, 399);
			this.lblLupa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblLupa.Name = "lblLupa";
			this.lblLupa.Size = new System.Drawing.Size(52, 22);
			this.lblLupa.TabIndex = 2;
			this.lblLupa.Text = "Lupa";
			// 
			// btnFijaIzda
			// 
			this.btnFijaIzda.AccessibleDescription = "Botón Fija izquierda";
			this.btnFijaIzda.AccessibleName = "Botón Fija izquierda";
			this.btnFijaIzda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnFijaIzda, "Estática");
			this.CNetHelpProvider.SetHelpString(this.btnFijaIzda, "Sitúa la lupa de forma fija a la mitad izquierda de la pantalla.");
			this.btnFijaIzda.Image = ((System.Drawing.Image)(resources.GetObject("btnFijaIzda.Image")));
			this.btnFijaIzda.Location = new System.Drawing.Point(31, 150);
			this.btnFijaIzda.Name = "btnFijaIzda";
			this.CNetHelpProvider.SetShowHelp(this.btnFijaIzda, true);
			this.btnFijaIzda.Size = new System.Drawing.Size(45, 45);
			this.btnFijaIzda.TabIndex = 3;
			this.btnFijaIzda.UseVisualStyleBackColor = true;
			this.btnFijaIzda.Click += new System.EventHandler(this.buttonIzquierda_Click);
			// 
			// btnLineaHorizontal
			// 
			this.btnLineaHorizontal.AccessibleDescription = "Botón Línea Horizontal";
			this.btnLineaHorizontal.AccessibleName = "Botón Línea Horizontal";
			this.btnLineaHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnLineaHorizontal, "Dinámica");
			this.CNetHelpProvider.SetHelpString(this.btnLineaHorizontal, "Establece la lupa como línea horizontal para facilitar la lectura de textos.");
			this.btnLineaHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("btnLineaHorizontal.Image")));
			this.btnLineaHorizontal.Location = new System.Drawing.Point(37, 326);
			this.btnLineaHorizontal.Name = "btnLineaHorizontal";
			this.CNetHelpProvider.SetShowHelp(this.btnLineaHorizontal, true);
			this.btnLineaHorizontal.Size = new System.Drawing.Size(45, 45);
			this.btnLineaHorizontal.TabIndex = 1;
			this.btnLineaHorizontal.UseVisualStyleBackColor = true;
			this.btnLineaHorizontal.Click += new System.EventHandler(this.buttonLinHorizontal_Click);
			// 
			// btnCompleta
			// 
			this.btnCompleta.AccessibleDescription = "Botón Pantalla completa";
			this.btnCompleta.AccessibleName = "Botón Pantalla completa";
			this.btnCompleta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnCompleta, "Estática");
			this.CNetHelpProvider.SetHelpString(this.btnCompleta, "Establece la lupa a pantalla completa, ocupando el total de la dimensión de la pan" +
					"talla.");
			this.btnCompleta.Image = ((System.Drawing.Image)(resources.GetObject("btnCompleta.Image")));
			this.btnCompleta.Location = new System.Drawing.Point(129, 150);
			this.btnCompleta.Name = "btnCompleta";
			this.CNetHelpProvider.SetShowHelp(this.btnCompleta, true);
			this.btnCompleta.Size = new System.Drawing.Size(45, 45);
			this.btnCompleta.TabIndex = 5;
			this.btnCompleta.UseVisualStyleBackColor = true;
			this.btnCompleta.Click += new System.EventHandler(this.buttonPantCompleta_Click);
			// 
			// btnFijaArriba
			// 
			this.btnFijaArriba.AccessibleDescription = "Botón Fija arriba";
			this.btnFijaArriba.AccessibleName = "Botón Fija arriba";
			this.btnFijaArriba.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CNetHelpProvider.SetHelpKeyword(this.btnFijaArriba, "Estática");
			this.CNetHelpProvider.SetHelpString(this.btnFijaArriba, "Sitúa la lupa de forma fija a la mitad superior de la pantalla.");
			this.btnFijaArriba.Image = ((System.Drawing.Image)(resources.GetObject("btnFijaArriba.Image")));
			this.btnFijaArriba.Location = new System.Drawing.Point(129, 77);
			this.btnFijaArriba.Name = "btnFijaArriba";
			this.CNetHelpProvider.SetShowHelp(this.btnFijaArriba, true);
			this.btnFijaArriba.Size = new System.Drawing.Size(45, 45);
			this.btnFijaArriba.TabIndex = 1;
			this.btnFijaArriba.UseVisualStyleBackColor = true;
			this.btnFijaArriba.Click += new System.EventHandler(this.buttonFijaArriba_Click);
			// 
			// lblCompleta
			// 
			this.lblCompleta.AccessibleDescription = "Pantalla Completa";
			this.lblCompleta.AccessibleName = "Pantalla Completa";
			this.lblCompleta.AutoSize = true;
			this.lblCompleta.Location = new System.Drawing.Point(105, 125);
			this.lblCompleta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCompleta.Name = "lblCompleta";
			this.lblCompleta.Size = new System.Drawing.Size(92, 22);
			this.lblCompleta.TabIndex = 4;
			this.lblCompleta.Text = "Completa";
			// 
			// lblFijaArriba
			// 
			this.lblFijaArriba.AccessibleDescription = "Fija arriba";
			this.lblFijaArriba.AccessibleName = "Fija arriba";
			this.lblFijaArriba.AutoSize = true;
			this.lblFijaArriba.Location = new System.Drawing.Point(121, 52);
			this.lblFijaArriba.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFijaArriba.Name = "lblFijaArriba";
			this.lblFijaArriba.Size = new System.Drawing.Size(60, 22);
			this.lblFijaArriba.TabIndex = 0;
			this.lblFijaArriba.Text = "Arriba";
			// 
			// lblFijaAbajo
			// 
			this.lblFijaAbajo.AccessibleDescription = "Fija Abajo";
			this.lblFijaAbajo.AccessibleName = "Fija Abajo";
			this.lblFijaAbajo.AutoSize = true;
			this.lblFijaAbajo.Location = new System.Drawing.Point(122, 198);
			this.lblFijaAbajo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFijaAbajo.Name = "lblFijaAbajo";
			this.lblFijaAbajo.Size = new System.Drawing.Size(59, 22);
			this.lblFijaAbajo.TabIndex = 8;
			this.lblFijaAbajo.Text = "Abajo";
			// 
			// lblFijaDcha
			// 
			this.lblFijaDcha.AccessibleDescription = "Fija derecha";
			this.lblFijaDcha.AccessibleName = "Fija derecha";
			this.lblFijaDcha.AutoSize = true;
			this.lblFijaDcha.Location = new System.Drawing.Point(205, 125);
			this.lblFijaDcha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFijaDcha.Name = "lblFijaDcha";
			this.lblFijaDcha.Size = new System.Drawing.Size(82, 22);
			this.lblFijaDcha.TabIndex = 6;
			this.lblFijaDcha.Text = "Derecha";
			// 
			// lblFijaIzda
			// 
			this.lblFijaIzda.AccessibleDescription = "Botón Fija izquierda";
			this.lblFijaIzda.AccessibleName = "Botón Fija izquierda";
			this.lblFijaIzda.AutoSize = true;
			this.lblFijaIzda.Location = new System.Drawing.Point(9, 125);
			this.lblFijaIzda.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFijaIzda.Name = "lblFijaIzda";
			this.lblFijaIzda.Size = new System.Drawing.Size(88, 22);
			this.lblFijaIzda.TabIndex = 2;
			this.lblFijaIzda.Text = "Izquierda";
			// 
			// CNetHelpProvider
			// 
			this.CNetHelpProvider.HelpNamespace = "AyudaSydalix.chm";
			// 
			// botonAceptar
			// 
			this.botonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonAceptar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CNetHelpProvider.SetHelpString(this.botonAceptar, "Salir aplicando cambios.");
			this.botonAceptar.Image = global::Sydalix.Properties.Resources.dialog_ok;
			this.botonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonAceptar.Location = new System.Drawing.Point(69, 559);
			this.botonAceptar.Name = "botonAceptar";
			this.CNetHelpProvider.SetShowHelp(this.botonAceptar, true);
			this.botonAceptar.Size = new System.Drawing.Size(125, 51);
			this.botonAceptar.TabIndex = 4;
			this.botonAceptar.Text = "Aceptar";
			this.botonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonAceptar.UseVisualStyleBackColor = true;
			this.botonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// botonCancelar
			// 
			this.botonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CNetHelpProvider.SetHelpString(this.botonCancelar, "Salir sin aplicar cambios.");
			this.botonCancelar.Image = global::Sydalix.Properties.Resources.dialog_cancel;
			this.botonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonCancelar.Location = new System.Drawing.Point(202, 559);
			this.botonCancelar.Name = "botonCancelar";
			this.CNetHelpProvider.SetShowHelp(this.botonCancelar, true);
			this.botonCancelar.Size = new System.Drawing.Size(125, 51);
			this.botonCancelar.TabIndex = 5;
			this.botonCancelar.Text = "Cancelar";
			this.botonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonCancelar.UseVisualStyleBackColor = true;
			// 
			// FormTipoContenedor
			// 
			this.AcceptButton = this.botonAceptar;
			this.AccessibleDescription = "Ventana Tipos de lupa";
			this.AccessibleName = "Ventana Tipos de lupa";
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.botonCancelar;
			this.ClientSize = new System.Drawing.Size(339, 622);
			this.Controls.Add(this.botonAceptar);
			this.Controls.Add(this.botonCancelar);
			this.Controls.Add(this.groupBoxTipoLupa);
			this.Controls.Add(this.groupBoxAjustes);
			this.Font = new System.Drawing.Font("Arial", 11F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTipoContenedor";
			this.Text = "Lupa";
			this.Load += new System.EventHandler(this.FormTipoContenedor_Load);
			this.groupBoxAjustes.ResumeLayout(false);
			this.groupBoxAjustes.PerformLayout();
			this.groupBoxTipoLupa.ResumeLayout(false);
			this.groupBoxTipoLupa.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion
        private GroupBox groupBoxAjustes;
        private GroupBox groupBoxTipoLupa;
        private Label lblCompleta;
        private Label lblFijaArriba;
        private Label lblFijaAbajo;
        private Label lblFijaDcha;
        private Label lblFijaIzda;
        private Button btnFijaArriba;
        private Button btnCompleta;
        private Button btnFijaDcha;
        private Button btnFijaIzda;
        private Button btnFijaAbajo;
        private HelpProvider CNetHelpProvider;
        private Label lblLineaHorizontal;
        private Label lblLupa;
        private Button btnLineaHorizontal;
        private Button botonAceptar;
        private Button botonCancelar;
        private RadioButton rbLupaMovil;
        private RadioButton rbLupaFija;
        private Button btnLupa;
        private PictureBox pictureBox1;
        private CheckBox chkInversionColor;
        private CheckBox chkSuavizado;
        /// <summary>
        /// Code handed to FactoriaTiposContenedor.GetContenedor on Aceptar: 1 full screen, 2
        /// horizontal line, 3 lens, 4 top half, 5 bottom half, 6 right half, 7 left half.
        /// </summary>
        private int tipo;
        /// <summary>
        /// These start as fresh controls outside the form, so the first ActualizaAspecto call has a
        /// non-null previous label and button to reset.
        /// </summary>
        private Button antiguoButton = new Button();
        private Label antiguoLabel = new Label();

        // ------------------------
        public FormTipoContenedor()
		{
			InitializeComponent();
		}

        // ------------------------
        private void ActualizaAspecto(Label nuevoLabel, Button nuevoBoton)
		{
            // Builds new Font objects from the current ones with only the style changed,
            // un-bolding the old label before replacing it. If the same label is passed twice in a
            // row, it goes Regular then Bold, so it ends highlighted.
            antiguoLabel.Font = new Font(antiguoLabel.Font, FontStyle.Regular);
            antiguoLabel = nuevoLabel;
            antiguoLabel.Font = new Font(antiguoLabel.Font, FontStyle.Bold);

            // The flat style marks the selected button, and the previously selected one goes back
            // to Standard.
            antiguoButton.FlatStyle = FlatStyle.Standard;
            antiguoButton = nuevoBoton;
            antiguoButton.FlatStyle = FlatStyle.Flat;
		}
        
        // ------------------------
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            // The three settings are applied only on this path. Cancelar has no click handler and,
            // as CancelButton, just closes, leaving the singleton unchanged.
            Magnificador.Instance.Contenedor = FactoriaTiposContenedor.Instance.GetContenedor(tipo);
            Magnificador.Instance.Alisado = chkSuavizado.Checked;
            Magnificador.Instance.InverseColor = chkInversionColor.Checked;
            Close();
        }

        // ------------------------
        private void buttonFijaArriba_Click(object sender, EventArgs e)
        {
            // The click handlers do not touch the radio buttons. Buttons of the unchecked group
            // are disabled and a switch of group picks a code of the new group, so the chosen
            // code always belongs to the checked group.
            tipo = 4;
            ActualizaAspecto(lblFijaArriba, btnFijaArriba);
        }

        // ------------------------
        private void buttonPantCompleta_Click(object sender, EventArgs e)
        {
            tipo = 1;
			ActualizaAspecto(lblCompleta, btnCompleta);
		}
        
        // ------------------------
        private void buttonLinHorizontal_Click(object sender, EventArgs e)
        {
            tipo = 2;
			ActualizaAspecto(lblLineaHorizontal, btnLineaHorizontal);
		}
		
        // ------------------------
        private void buttonLupa_Click(object sender, EventArgs e)
        {
            tipo = 3;
			ActualizaAspecto(lblLupa, btnLupa);
		}
        
        // ------------------------
        private void buttonFijaAbajo_Click(object sender, EventArgs e)
        {
            tipo = 5;
			ActualizaAspecto(lblFijaAbajo, btnFijaAbajo);
		}
        
        // ------------------------
        private void buttonDerecha_Click(object sender, EventArgs e)
        {
            tipo = 6;
			ActualizaAspecto(lblFijaDcha, btnFijaDcha);
		}
        
        // ------------------------
        private void buttonIzquierda_Click(object sender, EventArgs e)
        {
            tipo = 7;
			ActualizaAspecto(lblFijaIzda, btnFijaIzda);
		}

        private void FormTipoContenedor_Load(object sender, EventArgs e)
        {
            chkSuavizado.Checked = Magnificador.Instance.Alisado;
            chkInversionColor.Checked = Magnificador.Instance.InverseColor;

            // Types are compared exactly, so a subclass of one of these containers falls through
            // to the final branch and shows as full screen (code 1).
            if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContLineaHorizontal)))
            {
                // The radio is checked before tipo is set because checking it fires
                // rbLupaFija_CheckedChanged, which sets the group's default code (3 here). The
                // assignment below then overrides it, so 3 becomes 2. Reversing the order would
                // leave the default.
                rbLupaMovil.Checked = true;
                tipo = 2;
                ActualizaAspecto(lblLineaHorizontal, btnLineaHorizontal);
            }
            else if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContMitadIzdaFija)))
            {
                rbLupaFija.Checked = true;
                tipo = 7;
                ActualizaAspecto(lblFijaIzda, btnFijaIzda);
            }
            else if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContMitadDchaFija)))
            {
                rbLupaFija.Checked = true;
                tipo = 6;
                ActualizaAspecto(lblFijaDcha, btnFijaDcha);
            }
            else if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContMitadInferiorFija)))
            {
                rbLupaFija.Checked = true;
                tipo = 5;
                ActualizaAspecto(lblFijaAbajo, btnFijaAbajo);
            }
            else if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContMitadSuperiorFija)))
            {
                rbLupaFija.Checked = true;
                tipo = 4;
                ActualizaAspecto(lblFijaArriba, btnFijaArriba);
            }
            else if (Magnificador.Instance.Contenedor.GetType().Equals(typeof(ContLupa)))
            {
                rbLupaMovil.Checked = true;
                tipo = 3;
                ActualizaAspecto(lblLupa, btnLupa);
            }
            else
            {
                // Any container type not matched above, including full screen itself, lands here.
                rbLupaFija.Checked = true;
                tipo = 1;
                ActualizaAspecto(lblCompleta, btnCompleta);
            }
            
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, so it runs once for each radio whose state
        /// changes. Each run reads the current Checked flags of both radios rather than the sender.
        /// </summary>
        private void rbLupaFija_CheckedChanged(object sender, EventArgs e)
        {
            // Labels are enabled and disabled together with their buttons, so the whole unchecked
            // group appears greyed out.
            btnFijaDcha.Enabled = lblFijaDcha.Enabled = rbLupaFija.Checked;
            btnFijaIzda.Enabled = lblFijaIzda.Enabled = rbLupaFija.Checked;
            btnFijaArriba.Enabled = lblFijaArriba.Enabled = rbLupaFija.Checked;
            btnFijaAbajo.Enabled = lblFijaAbajo.Enabled = rbLupaFija.Checked;
            btnCompleta.Enabled = lblCompleta.Enabled = rbLupaFija.Checked;

            btnLineaHorizontal.Enabled = lblLineaHorizontal.Enabled = rbLupaMovil.Checked;
            btnLupa.Enabled = lblLupa.Enabled = rbLupaMovil.Checked;

            // A switch of group selects that group's full screen or lens, so the code never
            // stays on a button that is now disabled.
            if (rbLupaFija.Checked)
                buttonPantCompleta_Click(sender, e);
            else if (rbLupaMovil.Checked)
                buttonLupa_Click(sender, e);
        }
    }
}
