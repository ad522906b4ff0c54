/*
 * Builds a fixed-size about dialog with a name, description, contact link, credits and images. Its
 * two buttons close the dialog, and Enter and Escape are bound to them through AcceptButton and
 * CancelButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sydalix
{
	/// <summary>
	/// Description of Acerca de.
	/// </summary>
	public class FormAcercaDe : System.Windows.Forms.Form
	{		
	        private System.Windows.Forms.Label labelNombre;
	        private System.Windows.Forms.Label labelDescripcion;
	        private System.Windows.Forms.LinkLabel lnkCorreo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button botonAceptar;
		private System.Windows.Forms.Button botonCancelar;
	

		/// <summary>
		/// Frees the designer's component container only on an explicit Dispose, never from a
		/// finalizer, then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		#region Código generado por el Diseñador de Windows Forms
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label lblNom2;
		private System.ComponentModel.IContainer components=null;
				
		public FormAcercaDe()
		{
			//
			// El Diseñador de Windows Forms requiere esta llamada.
			//
			InitializeComponent();
		}
		/// <summary>
		/// Layout is suspended while every control and the resource images are set up, then resumed
		/// once all controls are added.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAcercaDe));
			this.labelNombre = new System.Windows.Forms.Label();
			this.labelDescripcion = new System.Windows.Forms.Label();
			this.lnkCorreo = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblNom2 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.botonAceptar = new System.Windows.Forms.Button();
			this.botonCancelar = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelNombre
			// 
			this.labelNombre.AutoSize = true;
			this.labelNombre.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
			this.labelNombre.Location = new System.Drawing.Point(8, 9);
			this.labelNombre.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelNombre.Name = "labelNombre";
			this.labelNombre.Size = new System.Drawing.Size(110, 22);
			this.labelNombre.TabIndex = 0;
			this.labelNombre.Text = "Sydalix v1.1";
			// 
			// labelDescripcion
			// 
			this.labelDescripcion.BackColor = System.Drawing.Color.White;
			this.labelDescripcion.Location = new System.Drawing.Point(195, 61);
			this.labelDescripcion.Name = "labelDescripcion";
			this.labelDescripcion.Size = new System.Drawing.Size(364, 67);
			this.labelDescripcion.TabIndex = 1;
			this.labelDescripcion.Text = "Un magnificador de pantalla de código abierto desarrollado por Ana Ejemplo";
			// 
			// lnkCorreo
			// 
			this.lnkCorreo.AutoSize = true;
			this.lnkCorreo.BackColor = System.Drawing.Color.White;
			this.lnkCorreo.Location = new System.Drawing.Point(272, 106);
			this.lnkCorreo.Name = "lnkCorreo";
			this.lnkCorreo.Size = new System.Drawing.Size(287, 22);
			this.lnkCorreo.TabIndex = 3;
			this.lnkCorreo.TabStop = true;
			this.lnkCorreo.Text = "autora@correo.example";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(238, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(191, 22);
			this.label1.TabIndex = 6;
			this.label1.Text = "Proyecto dirigido por:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(268, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(132, 22);
			this.label2.TabIndex = 7;
			this.label2.Text = "· Laura Muestra";
			// 
			// lblNom2
			// 
			this.lblNom2.AutoSize = true;
			this.lblNom2.BackColor = System.Drawing.Color.White;
			this.lblNom2.Location = new System.Drawing.Point(268, 198);
			this.lblNom2.Name = "lblNom2";
			this.lblNom2.Size = new System.Drawing.Size(187, 22);
			this.lblNom2.TabIndex = 12;
			this.lblNom2.Text = "· Pedro Prueba";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.White;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(199, 146);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(35, 35);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 11;
			this.pictureBox3.TabStop = false;
			// 
			// botonAceptar
			// 
			this.botonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonAceptar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.botonAceptar.Image = Sydalix.Properties.Resources.dialog_ok;
			this.botonAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonAceptar.Location = new System.Drawing.Point(309, 287);
			this.botonAceptar.Name = "botonAceptar";
			this.botonAceptar.Size = new System.Drawing.Size(125, 51);
			this.botonAceptar.TabIndex = 9;
			this.botonAceptar.Text = "Aceptar";
			this.botonAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonAceptar.UseVisualStyleBackColor = true;
			// 
			// botonCancelar
			// 
			this.botonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.botonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.botonCancelar.Image = Sydalix.Properties.Resources.dialog_cancel;
			this.botonCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.botonCancelar.Location = new System.Drawing.Point(442, 287);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.Size = new System.Drawing.Size(125, 51);
			this.botonCancelar.TabIndex = 10;
			this.botonCancelar.Text = "Cancelar";
			this.botonCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.botonCancelar.UseVisualStyleBackColor = true;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = Sydalix.Properties.Resources.bubble;
			this.pictureBox2.Location = new System.Drawing.Point(164, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(401, 221);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Sydalix.Properties.Resources.BuhoGrandeBorde;
			this.pictureBox1.Location = new System.Drawing.Point(-1, 116);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(179, 222);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// FormAcercaDe
			// 
			this.AcceptButton = this.botonAceptar;
			this.AccessibleDescription = "Acerca de Sydalix";
			this.AccessibleName = "Acerca de Sydalix";
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.botonCancelar;
			this.ClientSize = new System.Drawing.Size(579, 350);
			this.Controls.Add(this.lblNom2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.botonAceptar);
			this.Controls.Add(this.botonCancelar);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lnkCorreo);
			this.Controls.Add(this.labelDescripcion);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelNombre);
			this.Font = new System.Drawing.Font("Arial", 11F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FormAcercaDe";
			this.Text = "Acerca de...";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

	}
}
