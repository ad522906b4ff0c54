/*
 * Edits the magnified pointer and its guides. On load the controls are filled from Magnificador's
 * pointer, and only Aceptar writes them back, building a fresh Borde from the colour combo and the
 * thickness box. Cancelar just closes the dialog, so any edits are dropped.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Sydalix
{
	// --------------------------------------------------------
	// Ventana de ajustes del puntero ampliado y de sus guías
	public class FormPersonalizarAspectoRaton : Form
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
			this.groupBoxTamanyo = new System.Windows.Forms.GroupBox();
			this.rbPorDefecto = new System.Windows.Forms.RadioButton();
			this.rbPersonalizado = new System.Windows.Forms.RadioButton();
			this.nudTamanyo = new System.Windows.Forms.NumericUpDown();
			this.groupBoxGuias = new System.Windows.Forms.GroupBox();
			this.chkGuias = new System.Windows.Forms.CheckBox();
			this.lblTipo = new System.Windows.Forms.Label();
			this.cbTipo = new System.Windows.Forms.ComboBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.cbColor = new System.Windows.Forms.ComboBox();
			this.lblGrosor = new System.Windows.Forms.Label();
			this.nudGrosor = new System.Windows.Forms.NumericUpDown();
			this.botonAceptar = new System.Windows.Forms.Button();
			this.botonCancelar = new System.Windows.Forms.Button();
			this.groupBoxTamanyo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTamanyo)).BeginInit();
			this.groupBoxGuias.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGrosor)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxTamanyo
			// 
			this.groupBoxTamanyo.AccessibleDescription = "Tamaño del puntero ampliado";
			this.groupBoxTamanyo.AccessibleName = "Tamaño del puntero ampliado";
			this.groupBoxTamanyo.Controls.Add(this.rbPorDefecto);
			this.groupBoxTamanyo.Controls.Add(this.rbPersonalizado);
			this.groupBoxTamanyo.Controls.Add(this.nudTamanyo);
			this.groupBoxTamanyo.Location = new System.Drawing.Point(11, 12);
			this.groupBoxTamanyo.Name = "groupBoxTamanyo";
			this.groupBoxTamanyo.Size = new System.Drawing.Size(316, 100);
			this.groupBoxTamanyo.TabIndex = 0;
			this.groupBoxTamanyo.TabStop = false;
			this.groupBoxTamanyo.Text = "Tamaño del puntero";
			// 
			// rbPorDefecto
			// 
			this.rbPorDefecto.AutoSize = true;
			this.rbPorDefecto.Location = new System.Drawing.Point(9, 28);
			this.rbPorDefecto.Name = "rbPorDefecto";
			this.rbPorDefecto.Size = new System.Drawing.Size(110, 21);
			this.rbPorDefecto.TabIndex = 0;
			this.rbPorDefecto.TabStop = true;
			this.rbPorDefecto.Text = "Por defecto";
			this.rbPorDefecto.UseVisualStyleBackColor = true;
			// 
			// rbPersonalizado
			// 
			this.rbPersonalizado.AutoSize = true;
			this.rbPersonalizado.Location = new System.Drawing.Point(9, 62);
			this.rbPersonalizado.Name = "rbPersonalizado";
			this.rbPersonalizado.Size = new System.Drawing.Size(130, 21);
			this.rbPersonalizado.TabIndex = 1;
			this.rbPersonalizado.TabStop = true;
			this.rbPersonalizado.Text = "Personalizado";
			this.rbPersonalizado.UseVisualStyleBackColor = true;
			this.rbPersonalizado.CheckedChanged += new System.EventHandler(this.rbPersonalizado_CheckedChanged);
			// 
			// nudTamanyo
			// 
			this.nudTamanyo.AccessibleName = "Tamaño personalizado";
			this.nudTamanyo.DecimalPlaces = 2;
			this.nudTamanyo.Increment = new decimal(new int[] {25, 0, 0, 131072});
			this.nudTamanyo.Location = new System.Drawing.Point(160, 60);
			this.nudTamanyo.Maximum = new decimal(new int[] {16, 0, 0, 0});
			this.nudTamanyo.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudTamanyo.Name = "nudTamanyo";
			this.nudTamanyo.Size = new System.Drawing.Size(80, 28);
			this.nudTamanyo.TabIndex = 2;
			this.nudTamanyo.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// groupBoxGuias
			// 
			this.groupBoxGuias.AccessibleDescription = "Guías de seguimiento del puntero";
			this.groupBoxGuias.AccessibleName = "Guías de seguimiento del puntero";
			this.groupBoxGuias.Controls.Add(this.chkGuias);
			this.groupBoxGuias.Controls.Add(this.lblTipo);
			this.groupBoxGuias.Controls.Add(this.cbTipo);
			this.groupBoxGuias.Controls.Add(this.lblColor);
			this.groupBoxGuias.Controls.Add(this.cbColor);
			this.groupBoxGuias.Controls.Add(this.lblGrosor);
			this.groupBoxGuias.Controls.Add(this.nudGrosor);
			this.groupBoxGuias.Location = new System.Drawing.Point(11, 120);
			this.groupBoxGuias.Name = "groupBoxGuias";
			this.groupBoxGuias.Size = new System.Drawing.Size(316, 180);
			this.groupBoxGuias.TabIndex = 1;
			this.groupBoxGuias.TabStop = false;
			this.groupBoxGuias.Text = "Guías";
			// 
			// chkGuias
			// 
			this.chkGuias.AutoSize = true;
			this.chkGuias.Location = new System.Drawing.Point(9, 28);
			this.chkGuias.Name = "chkGuias";
			this.chkGuias.Size = new System.Drawing.Size(130, 21);
			this.chkGuias.TabIndex = 0;
			this.chkGuias.Text = "Activar guías";
			this.chkGuias.UseVisualStyleBackColor = true;
			// 
			// lblTipo
			// 
			this.lblTipo.AutoSize = true;
			this.lblTipo.Location = new System.Drawing.Point(9, 64);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.Size = new System.Drawing.Size(45, 22);
			this.lblTipo.TabIndex = 1;
			this.lblTipo.Text = "Tipo";
			// 
			// cbTipo
			// 
			this.cbTipo.AccessibleName = "Tipo de guía";
			this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTipo.Items.AddRange(new object[] {
			"Círculo",
			"Cruz",
			"Foco",
			"Flechas",
			"Marco"});
			this.cbTipo.Location = new System.Drawing.Point(100, 60);
			this.cbTipo.Name = "cbTipo";
			this.cbTipo.Size = new System.Drawing.Size(205, 28);
			this.cbTipo.TabIndex = 2;
			// 
			// lblColor
			// 
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(9, 102);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(55, 22);
			this.lblColor.TabIndex = 3;
			this.lblColor.Text = "Color";
			// 
			// cbColor
			// 
			this.cbColor.AccessibleName = "Color de la guía";
			this.cbColor.Location = new System.Drawing.Point(100, 98);
			this.cbColor.Name = "cbColor";
			this.cbColor.Size = new System.Drawing.Size(205, 28);
			this.cbColor.TabIndex = 4;
			// 
			// lblGrosor
			// 
			this.lblGrosor.AutoSize = true;
			this.lblGrosor.Location = new System.Drawing.Point(9, 140);
			this.lblGrosor.Name = "lblGrosor";
			this.lblGrosor.Size = new System.Drawing.Size(65, 22);
			this.lblGrosor.TabIndex = 5;
			this.lblGrosor.Text = "Grosor";
			// 
			// nudGrosor
			// 
			this.nudGrosor.AccessibleName = "Grosor de la guía";
			this.nudGrosor.Location = new System.Drawing.Point(100, 136);
			this.nudGrosor.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.nudGrosor.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudGrosor.Name = "nudGrosor";
			this.nudGrosor.Size = new System.Drawing.Size(80, 28);
			this.nudGrosor.TabIndex = 6;
			this.nudGrosor.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// botonAceptar
			// 
			this.botonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.botonAceptar.Image = global::Sydalix.Properties.Resources.dialog_ok;
			this.botonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonAceptar.Location = new System.Drawing.Point(69, 310);
			this.botonAceptar.Name = "botonAceptar";
			this.botonAceptar.Size = new System.Drawing.Size(125, 51);
			this.botonAceptar.TabIndex = 2;
			this.botonAceptar.Text = "Aceptar";
			this.botonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonAceptar.UseVisualStyleBackColor = true;
			this.botonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
			// 
			// botonCancelar
			// 
			this.botonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.botonCancelar.Image = global::Sydalix.Properties.Resources.dialog_cancel;
			this.botonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonCancelar.Location = new System.Drawing.Point(202, 310);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.Size = new System.Drawing.Size(125, 51);
			this.botonCancelar.TabIndex = 3;
			this.botonCancelar.Text = "Cancelar";
			this.botonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonCancelar.UseVisualStyleBackColor = true;
			// 
			// FormPersonalizarAspectoRaton
			// 
			this.AcceptButton = this.botonAceptar;
			this.AccessibleDescription = "Ventana Ratón";
			this.AccessibleName = "Ventana Ratón";
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.botonCancelar;
			this.ClientSize = new System.Drawing.Size(339, 373);
			this.Controls.Add(this.botonAceptar);
			this.Controls.Add(this.botonCancelar);
			this.Controls.Add(this.groupBoxTamanyo);
			this.Controls.Add(this.groupBoxGuias);
			this.Font = new System.Drawing.Font("Arial", 11F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPersonalizarAspectoRaton";
			this.Text = "Ratón";
			this.Load += new System.EventHandler(this.FormPersonalizarAspectoRaton_Load);
			this.groupBoxTamanyo.ResumeLayout(false);
			this.groupBoxTamanyo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTamanyo)).EndInit();
			this.groupBoxGuias.ResumeLayout(false);
			this.groupBoxGuias.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGrosor)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		private GroupBox groupBoxTamanyo;
		private RadioButton rbPorDefecto;
		private RadioButton rbPersonalizado;
		private NumericUpDown nudTamanyo;
		private GroupBox groupBoxGuias;
		private CheckBox chkGuias;
		private Label lblTipo;
		private ComboBox cbTipo;
		private Label lblColor;
		private ComboBox cbColor;
		private Label lblGrosor;
		private NumericUpDown nudGrosor;
		private Button botonAceptar;
		private Button botonCancelar;
		/// <summary>
		/// Wraps cbColor so its selection is read and set as a Color; it is built after
		/// InitializeComponent because cbColor must already exist.
		/// </summary>
		private ColorComboAgent agenteColor;

		// ------------------------
		public FormPersonalizarAspectoRaton()
		{
			InitializeComponent();
			agenteColor = new ColorComboAgent(cbColor);
		}

		private void FormPersonalizarAspectoRaton_Load(object sender, EventArgs e)
		{
			Pointer pointer = Magnificador.Instance.Pointer;
			rbPorDefecto.Checked = pointer.PorDefecto;
			rbPersonalizado.Checked = !pointer.PorDefecto;
			nudTamanyo.Enabled = !pointer.PorDefecto;
			// Tamanyo must fall within nudTamanyo's range of 1 to 16, or setting Value throws.
			nudTamanyo.Value = (decimal)pointer.Tamanyo;
			chkGuias.Checked = pointer.Localizador.Activo;
			// Tipo indexes the five guide names in cbTipo, so it must be between 0 and 4.
			cbTipo.SelectedIndex = pointer.Localizador.Tipo;
			agenteColor.Color = pointer.Localizador.Borde.Color;
			// Grosor must lie between 1 and 10, the range of nudGrosor.
			nudGrosor.Value = pointer.Localizador.Borde.Grosor;
		}

		// ------------------------
		private void buttonAceptar_Click(object sender, EventArgs e)
		{
			// The pointer is changed only here; Cancelar leaves it as it was.
			Pointer pointer = Magnificador.Instance.Pointer;
			pointer.PorDefecto = rbPorDefecto.Checked;
			// A default pointer follows the zoom: at factor 2 it stores 2 and ignores nudTamanyo.
			pointer.Tamanyo = pointer.PorDefecto ? Magnificador.Instance.Factor : (double)nudTamanyo.Value;
			pointer.Localizador.Activo = chkGuias.Checked;
			pointer.Localizador.Tipo = cbTipo.SelectedIndex;
			pointer.Localizador.Borde = new Borde(agenteColor.Color, (int)nudGrosor.Value);
			Close();
		}

		private void rbPersonalizado_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the size box usable only while a custom size is chosen.
			nudTamanyo.Enabled = rbPersonalizado.Checked;
		}
	}
}
