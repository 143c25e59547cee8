/*
 * Abstracts a drawing surface with members shaped like System.Drawing.Graphics: images, lines,
 * paths, rectangles and text, plus clip, scale, rotation and translation. Some overloads also take
 * a translation and a rotation in degrees with the draw call. The rounded-rectangle overloads take
 * corner sizes and a CRoundBorderSide.T_ROUND_BORDER value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalsaRia
{
	public interface InterfaceGraphics
	{
		InterpolationMode InterpolationMode { get; set; }

		void ScaleTransform(float X, float Y);
		void SetClip(RectangleF R);
		void ResetClip();
		void DrawImage(Bitmap b, RectangleF r);
		void DrawImage(Bitmap b, float X, float Y, float Width, float Height);
		void DrawImage(float TransformX, float TransformY, float RotateDegrees, Bitmap b, float X, float Y, float Width, float Height);
		void RotateTransform(float Degrees);
		void TranslateTransform(float X, float Y);
		void DrawLine(Pen p, PointF From, PointF To);
		void DrawLine(Pen p, float FromX, float FromY, float ToX, float ToY);
		RectangleF ToCoordSystem(RectangleF r);
		void FillPath(Brush b, GraphicsPath p);
		void DrawPath(Pen p, GraphicsPath gp);
		void FillRectangle(Brush b, float X, float Y, float Width, float Height);
		void Clear(Color c);
		void FillRectangle(Brush b, Rectangle r);
		void DrawRectangle(Pen pen, RectangleF rc, SizeF corners, CRoundBorderSide.T_ROUND_BORDER RoundBorder);
		void FillRectangle(Brush pen, RectangleF rc, SizeF corners, CRoundBorderSide.T_ROUND_BORDER RoundBorder);
		void DrawRectangle(Pen p, float X, float Y, float Width, float Height);
		void DrawRectangle(Pen p, Rectangle R);
		void DrawString(String s, Font f, SolidBrush b, RectangleF r, StringFormat sf);
		void DrawString(String s, Font f, SolidBrush b, PointF r);
		void DrawString(float TransformX, float TransformY, float RotateDegrees, String s, Font f, SolidBrush b, PointF r);
		void DrawString(String s, Font f, Brush b, PointF r);
		SizeF MeasureString(String s, Font f);
		/// <summary>
		/// RotateAngle has no getter, so callers must keep track of the angle they set.
		/// </summary>
		float RotateAngle { set; }

		/// <summary>
		/// The interface does not extend IDisposable, so a using statement over an
		/// InterfaceGraphics variable won't compile and Dispose must be called directly.
		/// </summary>
		void Dispose();
	}
}
