/*
 * A Label that paints its own text in one of three layouts: turned as a whole about the control's
 * center, laid along an arc, or spread evenly around a circle. Each property setter stores its
 * value and invalidates the control, so OnPaint redraws with the new state. OnPaint measures the
 * text, derives a radius from the client area, then for each character translates, rotates, draws
 * and resets the transform.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
namespace TorbeRen.UIControls
	{
	public class OrientedTextLabel:Label
		{
		private double rotationAngle;
		/// <summary>
		/// Text is kept in this field, not in the base Label, and OnPaint reads only this field.
		/// </summary>
		private string text=string.Empty;
		private Orientation textOrientation;
		private Direction textDirection;
		public OrientedTextLabel()
			{
			rotationAngle=0;
			textOrientation=Orientation.Rotate;
			this.Size=new Size(105,12);
			}
		[ System.ComponentModel.Description( "Rotation Angle" ),
		System.ComponentModel.Category( "Appearance" )]
		public double RotationAngle
			{
			get
				{
				return rotationAngle;
				}
			set
				{
				rotationAngle=value;
				this.Invalidate();
				}
			}
		[ System.ComponentModel.Category( "Appearance" ),
		System.ComponentModel.Description( "Kind of Text Orientation" )]
		public Orientation TextOrientation
			{
			get
				{
				return textOrientation;
				}
			set
				{
				textOrientation=value;
				this.Invalidate();
				}
			}
		[ System.ComponentModel.Description( "Direction of the Text" ),
		System.ComponentModel.Category( "Appearance" ) ]
		public Direction TextDirection
			{
			get
				{
				return textDirection;
				}
			set
				{
				textDirection=value;
				this.Invalidate();
				}
			}
		[ System.ComponentModel.Category( "Appearance" ),
		System.ComponentModel.Description( "Display Text" )]
		public override string Text
			{
			get
				{
				return text;
				}
			set
				{
				text=value;
				this.Invalidate();
				} //set
			}
		protected override void OnPaint(PaintEventArgs e)
			{
			Graphics g=e.Graphics;
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Center; // HORIZONTAL CENTER
			sf.Trimming=StringTrimming.None;
			Brush brush=new SolidBrush(this.ForeColor);
			float stringLength=g.MeasureString(text,this.Font).Width;
			float stringHeight=g.MeasureString(text,this.Font).Height;

			double angle=0;
			float radius=0;
			// Radius is 90% of half the shorter client side; the default 105x12 size gives
			// 12*0.9/2 = 5.4.
			if(this.ClientRectangle.Width<this.ClientRectangle.Height)
				radius=this.ClientRectangle.Width*0.9f/2;
			else
				radius=this.ClientRectangle.Height*0.9f/2;
			switch(textOrientation)
				{
				case Orientation.Arc:
					// Angular step per character in radians; for a 60-pixel-wide string of 6
					// characters and radius 45, 2*60/45/6 is about 0.444.
					angle=2*stringLength/radius/text.Length;
					if(textDirection==Direction.Left)
						{
						for(int i=0;i<text.Length;i++)
							{
							// Places character i on a circle of this radius centered at (radius,
							// radius); Left uses 1-sin and Right uses 1+sin, mirroring the path
							// vertically, and the -90 offset turns each glyph along the path.
							g.TranslateTransform((float)(radius*(1-Math.Cos(angle*i+rotationAngle/180*Math.PI))),(float)(radius*(1-Math.Sin(angle*i+rotationAngle/180*Math.PI))));
							g.RotateTransform((float)(-90+rotationAngle+180*angle*i/Math.PI));
							g.DrawString(text[i].ToString(),this.Font,brush,0,0);
							// Resetting keeps each character's translate and rotate from stacking
							// on the previous one's.
							g.ResetTransform();
							}
						}
					else
						{
						for(int i=0;i<text.Length;i++)
							{
							g.TranslateTransform((float)(radius*(1-Math.Cos(angle*i+rotationAngle/180*Math.PI))),(float)(radius*(1+Math.Sin(angle*i+rotationAngle/180*Math.PI))));
							g.RotateTransform((float)(-90-rotationAngle-180*angle*i/Math.PI));
							g.DrawString(text[i].ToString(),this.Font,brush,0,0);
							g.ResetTransform();
							}
						}
					break;
				case Orientation.Circle:
					if(textDirection==Direction.Left)
						{
						for(int i=0;i<text.Length;i++)
							{
							// Circle spreads the characters over a full 2π, one equal slice per
							// character, starting at RotationAngle.
							g.TranslateTransform((float)(radius*(1-Math.Cos(2*Math.PI/text.Length*i+rotationAngle/180*Math.PI))),(float)(radius*(1-Math.Sin(2*Math.PI/text.Length*i+rotationAngle/180*Math.PI))));
							g.RotateTransform((float)(-90+rotationAngle+360/text.Length*i));
							g.DrawString(text[i].ToString(),this.Font,brush,0,0);
							g.ResetTransform();
							}
						}
					else
						{
						for(int i=0;i<text.Length;i++)
							{
							g.TranslateTransform((float)(radius*(1-Math.Cos(2*Math.PI/text.Length*i+rotationAngle/180*Math.PI))),(float)(radius*(1+Math.Sin(2*Math.PI/text.Length*i+rotationAngle/180*Math.PI))));
							g.RotateTransform((float)(-90-rotationAngle-360/text.Length*i));
							g.DrawString(text[i].ToString(),this.Font,brush,0,0);
							g.ResetTransform();
							}
						}
					break;
				case Orientation.Rotate:
					angle=rotationAngle/180*Math.PI;
					// Shifts the origin so the rotated string's box is centered; at angle 0 this
					// reduces to ((Width - length)/2, (Height - height)/2).
					g.TranslateTransform((this.ClientRectangle.Width+(float)(stringHeight*Math.Sin(angle))-(float)(stringLength*Math.Cos(angle)))/2,(this.ClientRectangle.Height-(float)(stringHeight*Math.Cos(angle))-(float)(stringLength*Math.Sin(angle)))/2);
					g.RotateTransform((float)rotationAngle);
					g.DrawString(text,this.Font,brush,0,0);
					g.ResetTransform();
					break;
				}
			}
		}
	}
