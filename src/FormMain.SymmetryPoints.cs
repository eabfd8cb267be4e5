/*
 * Builds the drawing surface and computes mirrored copies of clicked points for the
 * symmetric-drawing canvas. Bitmap helpers composite one image onto another, either centred or
 * stretched. The grid and axis routines draw dashed lines outward from the image centre, and the
 * canvas version also records line positions and sets m_AxisX/m_AxisY, the centre that every
 * symmetry calculation below reads. The point functions reflect a point across those axes, spread
 * copies over rings and directions around the centre, or lay copies in rows and columns toward the
 * mirror point. Left mouse-down snaps the point and hands it to a single-click or multi-click
 * handler; the single-click handler packs mode, pen, brush, offsets and a grid of symmetric points
 * into a Hashtable and adds it to the drawing-action list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Management;
using System.Resources;

namespace SymGraph
{
    public partial class FormMain : System.Windows.Forms.Form
    {
		
//------------------------------------------------------------------------
		/// <summary>
		/// 自定义绘制图像
		/// </summary>
		private void DrawImageToImage(ref Bitmap destBmp,ref Bitmap srcBmp)
		{
			// Centres srcBmp on destBmp along each axis without scaling: a larger source is
			// cropped to its middle, and a smaller one is drawn at natural size in the middle of
			// the destination.
			Graphics theGraphics;
			int wd,hi,iwd,ihi;
			float sx,sy,swd,shi,dx,dy,dwd,dhi;
			wd = destBmp.Width;
			hi = destBmp.Height;
					
			theGraphics = Graphics.FromImage( destBmp);
					
			iwd = srcBmp.Width;
			ihi = srcBmp.Height;
					
			// Example: dest 800 wide with source 1000 wide gives sx = 100 and swd = dwd = 800;
			// source 600 wide gives sx = 0, dx = 100 and width 600. The halving is integer
			// division done before the float assignment, so an odd difference drops the half
			// pixel.
			if (iwd >= wd) 
			{
				sx = (iwd-wd)/2; 
				swd = wd;
				dx =0 ;
				dwd = wd;
			} 
			else 
			{
				sx = 0;
				swd = iwd;
				dx = (wd-iwd)/2; 
				dwd = iwd;
			}
			
			if (ihi >= hi) 
			{
				sy = (ihi-hi)/2;
				shi = hi; 
				dy = 0;
				dhi = hi;
			} 
			else 
			{
				sy = 0;
				shi = ihi; 
				dy = (hi-ihi)/2;;
				dhi = ihi;
			}
					
			Rectangle drect = new Rectangle((int)dx,(int)dy,(int)dwd,(int)dhi);
					
			// MakeTransparent works on a copy, so srcBmp keeps its m_BackgroundColor pixels; in
			// the copy those pixels become transparent and let the existing destination content
			// show through.
			Bitmap bmpTransparent = (Bitmap)srcBmp.Clone();
			bmpTransparent.MakeTransparent(m_BackgroundColor);
            
			theGraphics.DrawImage(bmpTransparent, drect,sx,sy,swd,shi,
								  GraphicsUnit.Pixel);
			theGraphics.Dispose();
			bmpTransparent.Dispose();		
			// Forces a full garbage collection after the temporary bitmap and the Graphics have
			// been released.
			GC.Collect();
		}

		/// <summary>
		/// 自定义图像
		/// </summary>
		private void DrawBmpToBmp(ref Bitmap destBmp, ref Bitmap srcBmp)
		{
			// Stretches the whole source over the whole destination, so the picture is distorted
			// whenever the two sizes differ in proportion.
			Graphics g = Graphics.FromImage( destBmp);
			int destWidth = destBmp.Width;
			int destHeight = destBmp.Height;

			int srcWidth = srcBmp.Width;
			int srcHeight = srcBmp.Height;

			Rectangle destRect = new Rectangle(0,0,destWidth,destHeight);
			g.DrawImage(srcBmp, destRect, 0, 0, srcWidth, srcHeight, GraphicsUnit.Pixel);
			g.Dispose();
		}

		/// <summary>
		/// 在画布位图绘制网格和坐标轴
		/// </summary>
		private void DrawBackgroundGridAxisToCanvasBmp()
		{
			// Draws on m_CanvasBmp in place; the coordinate lists are cleared first so they
			// describe only this pass, and they stay empty if the grid is hidden.
			Graphics graph = Graphics.FromImage(m_CanvasBmp);
			int ImgWidth= m_CanvasBmp.Width;
			int ImgHeight = m_CanvasBmp.Height;
            
			m_XAxisCoordList.Clear();
			m_YAxisCoordList.Clear();

			int startx ;
			int starty ;
			int endx;
			int endy;

			if (m_bDisplayGrid == true)
			{
				#region 画网格线
				// Centre lines sit at size / 2 - 1, for example 299 for a 600-pixel height; grid
				// lines are laid out from there in steps of m_BackgroundGridWidth, which must be
				// positive for the loops to end.
				int xAxis = ImgWidth / 2 - 1;
				int yAxis = ImgHeight / 2 - 1;
				Pen gridPen = new Pen(m_BackgroundGridColor, (float)m_BackgroundGridLineWidth);

				gridPen.DashStyle = DashStyle.Custom;
				gridPen.DashPattern = new float[] { 1, 2 };

				starty = yAxis;

				// The do-while draws before it tests, so the last line recorded lies at or past
				// the edge. With height 600 and grid 50, the upward lines are 249, 199, 149, 99,
				// 49, -1 and the downward lines are 349 through 649. The centre line itself is not
				// added to the list.
				do
				{
					startx = 0;
					starty -= this.m_BackgroundGridWidth;
					endx = ImgWidth - 1;
					endy = starty;
                    
					m_YAxisCoordList.Add(starty);

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (starty > 0);

				starty = yAxis;

				do
				{
					startx = 0;
					starty += this.m_BackgroundGridWidth;
					endx = ImgWidth - 1;
					endy = starty;

					m_YAxisCoordList.Add(starty);

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (starty < ImgHeight);

				// Vertical lines repeat the same pattern from the x centre into m_XAxisCoordList,
				// left side first and then right side, so neither list is sorted overall.
				startx = xAxis;

				do
				{
					startx -= this.m_BackgroundGridWidth;
					starty = 0;
					endx = startx;
					endy = ImgHeight - 1;

					m_XAxisCoordList.Add(startx);

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (startx > 0);

				startx = xAxis;

				do
				{
					startx += this.m_BackgroundGridWidth;
					starty = 0;
					endx = startx;
					endy = ImgHeight - 1;

					m_XAxisCoordList.Add(startx);

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (startx < ImgWidth);
				gridPen.Dispose();
				#endregion
			}

			// This method assigns m_AxisX and m_AxisY only inside this branch; with the axis
			// hidden they keep their previous values, and the symmetry functions go on using them.
			if (m_bDisplayAxis == true)
			{
				#region 画中心坐标轴
				GraphicsPath grphpath;
				Pen axisPen;

				grphpath = new GraphicsPath();
				axisPen = new Pen(m_BackgroundAxisColor, (float)m_BackgroundAxisLineWidth);
				axisPen.DashStyle = DashStyle.Custom;
				// Dash pattern 8, 2, 2, 2 gives a long-short dash-dot line, which sets the axes
				// apart from the dotted 1, 2 grid.
				axisPen.DashPattern = new float[] { 8, 2, 2, 2 };

				startx = ImgWidth / 2 - 1;
				starty = 0;
				endx = startx;
				endy = ImgHeight - 1;

				m_AxisX = startx;

				grphpath.AddLine(startx, starty, endx, endy);
				graph.DrawPath(axisPen, grphpath);
				grphpath.Dispose();

				grphpath = new GraphicsPath();
				startx = 0;
				starty = ImgHeight / 2 - 1;
				endx = ImgWidth - 1;
				endy = starty;

				m_AxisY = starty;

				grphpath.AddLine(startx, starty, endx, endy);
				graph.DrawPath(axisPen, grphpath);
				grphpath.Dispose();
				axisPen.Dispose();

				#endregion
			}

			graph.Dispose();
			graph = null;
		}

		private void DrawBackgroundGridAxisToBmp(ref Bitmap bmp, bool drawAxis, bool drawGrid)
		{
			// Uses the same layout as DrawBackgroundGridAxisToCanvasBmp but on any bitmap with
			// caller-chosen flags. It leaves the coordinate lists and m_AxisX/m_AxisY untouched,
			// so rendering onto another image does not move the symmetry centre.
			Graphics graph = Graphics.FromImage(bmp);
				                    
			int ImgWidth = bmp.Width;
			int ImgHeight = bmp.Height;

			int startx ;
			int starty ;
			int endx ;
			int endy;

			if (drawGrid == true)
			{
				#region 画网格线
				int xAxis = ImgWidth / 2 - 1;
				int yAxis = ImgHeight / 2 - 1;
				Pen gridPen = new Pen(m_BackgroundGridColor, (float)m_BackgroundGridLineWidth);

				gridPen.DashStyle = DashStyle.Custom;
				gridPen.DashPattern = new float[] { 1, 2 };

				starty = yAxis;

				do
				{
					startx = 0;
					starty -= this.m_BackgroundGridWidth;
					endx = ImgWidth - 1;
					endy = starty;
                    
					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (starty > 0);

				starty = yAxis;

				do
				{
					startx = 0;
					starty += this.m_BackgroundGridWidth;
					endx = ImgWidth - 1;
					endy = starty;

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (starty < ImgHeight);

				startx = xAxis;

				do
				{
					startx -= this.m_BackgroundGridWidth;
					starty = 0;
					endx = startx;
					endy = ImgHeight - 1;

					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (startx > 0);

				startx = xAxis;

				do
				{
					startx += this.m_BackgroundGridWidth;
					starty = 0;
					endx = startx;
					endy = ImgHeight - 1;
                    
					graph.DrawLine(gridPen, startx, starty, endx, endy);
				} while (startx < ImgWidth);
				gridPen.Dispose();
				#endregion
			}

			if (drawAxis == true)
			{
				#region 画中心坐标轴

				GraphicsPath grphpath;
				Pen axisPen;

				grphpath = new GraphicsPath();
				axisPen = new Pen(m_BackgroundAxisColor, (float)m_BackgroundAxisLineWidth);
				axisPen.DashStyle = DashStyle.Custom;
				axisPen.DashPattern = new float[] { 8, 2, 2, 2 };

				startx = ImgWidth / 2 - 1;
				starty = 0;
				endx = startx;
				endy = ImgHeight - 1;
                
				grphpath.AddLine(startx, starty, endx, endy);
				graph.DrawPath(axisPen, grphpath);
				grphpath.Dispose();

				grphpath = new GraphicsPath();
				startx = 0;
				starty = ImgHeight / 2 - 1;
				endx = ImgWidth - 1;
				endy = starty;

				grphpath.AddLine(startx, starty, endx, endy);
				graph.DrawPath(axisPen, grphpath);
				grphpath.Dispose();
				axisPen.Dispose();

				#endregion
			}

			graph.Dispose();
			graph = null;
		}

        /// <summary>
        /// 由起点p1和终点p2生成反向矩形
        /// </summary>
        private Rectangle MakeRectangle(Point p1, Point p2)
        {
            // Normalises two corner points given in any order to a rectangle with non-negative
            // size. Example: (50, 80) and (10, 20) give X 10, Y 20, width 40 and height 60.
            int x1, x2, y1, y2;

            y1 = p1.Y <= p2.Y ? p1.Y : p2.Y;
            x1 = p1.X <= p2.X ? p1.X : p2.X;
            x2 = p1.X > p2.X ? p1.X : p2.X;
            y2 = p1.Y > p2.Y ? p1.Y : p2.Y;

            Rectangle res = new Rectangle(x1, y1, Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            return res;
        }

		#region 对称工具栏按钮和绘图方式详细业务逻辑
//------------------------------------------------------------------------
		private void SetDrawingMode(int Mode)
		{
			// Polyline mode clears m_bDrawingFlag; other modes leave the flag unchanged.
			m_DrawingMode = Mode;

			if (Mode == DrawMode_Polyline)
			{
				m_bDrawingFlag = false;
			}
		}

		private void SetSymmetricalMode(int mode)
		{
			m_SymMode = mode;
		}

		/// <summary>
		/// 获取对称点
		/// </summary>
		private Point GetSymmetricalPoint(int mode,Point point)
		{
			double dx,dy,tx,ty;
			// symPoint starts as the input, so a mode matching none of the three tests returns the
			// point unchanged.
			Point symPoint = point;

			// Horizon mirrors across the vertical line x = m_AxisX: axis 399 and X 300 give dx 99
			// and new X 498, with Y unchanged. Vertical mirrors across y = m_AxisY, and Original
			// does both, a point reflection through the centre.
			if (mode == SymMode_Horizon)
			{
				dx = m_AxisX - point.X;

				tx = m_AxisX + dx;

				symPoint = new Point((int)tx,point.Y);
			}
			
			if (mode == SymMode_Vertical)
			{
				dy = m_AxisY - point.Y;
				ty = m_AxisY + dy;
				symPoint = new Point(point.X,(int)ty);
			}
			
			if (mode == SymMode_Original)
			{
				dx = m_AxisX - point.X;
				tx = m_AxisX + dx;
				dy = m_AxisY - point.Y;
				ty = m_AxisY + dy;
				symPoint = new Point((int)tx,(int)ty);
			}

			return symPoint;
		}
		/// <summary>
		/// 获取环径向对称点
		/// </summary>
		private Point GetRingRadialSymPoint(Point point, int layoutMode, int ringCount,
			int dirCount, int ringNumber, int dirNumber)
		{
			double angle, startAngle, sweepAngle;
			double radius, ringStep, ringRadius = 0;
			double halfPi = Math.PI / 2.0;
			double pi = Math.PI;
			double threeHalfPi = 3.0 * halfPi;
			double twoPi = 2 * Math.PI;

			 // The click's angle and distance from the centre are computed once. Every copy is
			 // then placed by a new angle and ring radius, converted back to pixels at the end.
			 angle = GetAngle2(new Point(m_AxisX, m_AxisY), point);

			 //三角公式计算半径
			 radius = Math.Sqrt(Math.Pow(point.X - m_AxisX, 2) + Math.Pow(point.Y - m_AxisY, 2));

			if (layoutMode == LayoutMode_UpRightRR)//右上象限对称
			{
				#region  右上布局

				if (angle >= 0 && angle < pi )
				{
					// Copies in the first half of the rings, ringNumber < ringCount / 2, use one
					// mirrored start angle. The second half uses the angle reflected to the other
					// side, twoPi - angle.
					if (ringNumber < ringCount / 2)
					{
						startAngle = angle;
						// sweepAngle is twice the gap from startAngle to the vertical at π/2 (3π/2
						// in the other branches), so startAngle + sweepAngle is the start angle
						// reflected across that vertical: start + 2(π/2 - start) = π - start.
						sweepAngle = 2 * (halfPi - startAngle);
					}
					else
					{
						startAngle = twoPi - angle;
						sweepAngle = 2 * (threeHalfPi - startAngle);
					}
				}
				else
				{
					if (ringNumber < ringCount / 2)
					{
						startAngle = angle;
						sweepAngle = 2 * (threeHalfPi - startAngle);
					}
					else
					{
						startAngle = twoPi - angle;
						sweepAngle = 2 * (halfPi - startAngle);
					}
				}

				// count / 2 是4个象限计算出来的
				ringStep = radius / (ringCount / 2);

				// Rings are symmetric about the middle index. For ringCount 4 and radius 100,
				// ringStep = 50 and rings 0..3 get radii 100, 50, 50, 100. Ring 0 always lands on
				// the clicked radius.
				if (ringNumber < ringCount / 2)
				{
					ringRadius = ringStep * ((ringCount / 2) - ringNumber);
				}
				else
				{
					ringRadius = ringStep * (ringNumber - (ringCount / 2) + 1);
				}

				// The sweep is split into dirCount equal steps. From the middle index on, the step
				// count skips one, as in the grid layout, so the last direction lands on
				// startAngle + sweepAngle; for dirCount 4 the steps are 0, 1, 3, 4.
				double angleOffset = sweepAngle / dirCount;

				if (dirNumber < dirCount / 2)
				{
					angle = startAngle + dirNumber * angleOffset;
				}
				else
				{
					angle = startAngle + (dirNumber + 1) * angleOffset;
				}
				#endregion
			}
			else if (layoutMode == LayoutMode_DownLeftRR)//左下象限对称
			{
				#region  左下布局

				// Four quadrant branches pick, per ring half and direction half, a reflected start
				// angle and the span to sweep. Each branch must cover both halves of dirNumber and
				// ringNumber, or startAngle/sweepAngle would be unassigned.
				if (angle >= 0 && angle < halfPi)
				{
					if (ringNumber < ringCount / 2)
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = angle;
							// Each sweep in this layout ends at the start angle reflected across
							// the horizontal axis: 2 * (0 - s) ends at -s, and 2 * (pi - s) ends
							// at 2π - s, which is the same direction.
							sweepAngle = 2 * (0 - startAngle);
						}
						else
						{
							startAngle = pi - angle;
							sweepAngle = 2 * (pi - startAngle);
						}
					}
					else
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = 0 - angle;
							sweepAngle = 2 * (0 - startAngle);
						}
						else
						{
							startAngle = pi + angle;
							sweepAngle = 2 * (pi - startAngle);
						}
					}
				}
				else if (angle >= halfPi && angle < pi)
				{
					if (ringNumber < ringCount / 2)
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = angle;
							sweepAngle = 2 * (pi - startAngle);
						}
						else
						{
							startAngle = pi - angle;
							sweepAngle = 2 * (0 - startAngle);
						}
					}
					else
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = pi * 2 - angle;
							sweepAngle = 2 * (pi - startAngle);
						}
						else
						{
							startAngle = angle - pi;
							sweepAngle = 2 * (0 - startAngle);
						}
					}
				}
				else if (angle >= pi && angle < threeHalfPi)
				{
					if (ringNumber < ringCount / 2)
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = angle;
							sweepAngle = 2 * (pi - startAngle);
						}
						else
						{
							startAngle = pi - angle;
							sweepAngle = 2 * (0 - startAngle);
						}
					}
					else
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = pi * 2 - angle;
							sweepAngle = 2 * (pi - startAngle);
						}
						else
						{
							startAngle = angle - pi;
							sweepAngle = 2 * (0 - startAngle);
						}
					}
				}
				else
				{
					if (ringNumber < ringCount / 2)
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = angle;
							sweepAngle = 2 * (pi * 2 - startAngle);
						}
						else
						{
							startAngle = pi + pi * 2 - angle;
							sweepAngle = 2 * (pi - startAngle);
						}
					}
					else
					{
						if (dirNumber < dirCount / 2)
						{
							startAngle = pi * 2 - angle;
							sweepAngle = 2 * (0 - startAngle);
						}
						else
						{
							startAngle = angle - pi;
							sweepAngle = 2 * (pi - startAngle);
						}
					}
				}


				ringStep = radius / (ringCount / 2);

				if (ringNumber < ringCount / 2)
				{
					ringRadius = ringStep * ((ringCount / 2) - ringNumber);
				}
				else
				{
					ringRadius = ringStep * (ringNumber - (ringCount / 2) + 1);
				}

				double angleOffset = sweepAngle / dirCount;

				if (dirNumber < dirCount / 2)
				{
					// The first direction half counts down toward the middle, so with dirCount 4
					// the directions 0..3 take 1, 0, 0, 1 steps; directions 1 and 2 each sit on
					// their own start angle.
					angle = startAngle + ((dirCount / 2) - dirNumber - 1) * angleOffset;
				}
				else
				{
					angle = startAngle + (dirNumber - dirCount / 2) * angleOffset;
				}

				#endregion
			}
			else if (layoutMode == LayoutMode_AllRR)
			{
				#region  全方位布局

				// The all-around layout uses no quadrant reflections: each direction is the click
				// angle turned back by dirNumber steps of a full circle divided by dirCount, for
				// example 60-degree steps for dirCount 6.
				sweepAngle = twoPi;

				double angleOffset = sweepAngle / dirCount;

				startAngle = angle;

				angle = startAngle - (dirNumber * angleOffset);

				ringStep = radius / (ringCount / 2); //count / 2 是4个象限计算出来的

				if (ringNumber < ringCount / 2)
				{
					ringRadius = ringStep * ((ringCount / 2) - ringNumber);
				}
				else
				{
					ringRadius = ringStep * (ringNumber - (ringCount / 2) + 1);
				}
				#endregion
			}

			// Converts back to pixels, truncating toward zero. With a layoutMode matching no
			// branch, ringRadius stays 0 and the result is the centre itself.
			int iX = m_AxisX + (int)(ringRadius * Math.Cos(angle));
			int iY = m_AxisY + (int)(ringRadius * Math.Sin(angle));

			return new Point(iX, iY);
		}		
//------------------------------------------------------------------------
		/// <summary>
		/// 获取雷达圈对称点
		/// </summary>
		private Point GetRingRadialSymPoint(Point point, int layoutMode, int ringCount, int dirCount,int ringNumber,int dirNumber, double dirAngleOffset,double radiusOffset)
		{
			// This overload steps by fixed amounts instead of dividing the click's sweep: in the
			// two quadrant layouts, directions are dirAngleOffset radians apart and rings
			// radiusOffset pixels apart.
			double angle, angleStep, copyAngle = 0;
			double radius, ringStep, ringRadius = 0;
			double pi = Math.PI;
			double twoPi = 2 * Math.PI;

			angle = GetAngle2(new Point(m_AxisX, m_AxisY), point);
			
			//三角公式计算半径
			radius = Math.Sqrt(Math.Pow(point.X - m_AxisX, 2) + Math.Pow(point.Y - m_AxisY, 2));
			
			if (layoutMode == LayoutMode_UpRightRR)//右上象限对称
			{
				#region  右上布局
				// Four mirror images of the click angle are used: the angle itself, π - angle
				// across the vertical, 2π - angle across the horizontal, and π + angle through the
				// centre. Mirrored copies step by -angleStep so each stays the mirror of its
				// partner. Angle 0.5, dirCount 4 and step 0.1 give directions 0..3 at 0.5, 0.6, π
				// - 0.6 and π - 0.5.
				angleStep = dirAngleOffset;

				if ( ringNumber < ringCount / 2 )
				{
					if ( dirNumber < dirCount / 2 )
					{
						copyAngle = angle + (dirNumber) * angleStep;
					}
					else
					{
						angle = pi - angle;
						copyAngle = angle + (dirCount - dirNumber - 1) * (- angleStep);
					}
				}
				else
				{
					if ( dirNumber < dirCount / 2 )
					{
						angle = pi * 2 - angle;
						copyAngle = angle + (dirNumber) * (-angleStep);
					}
					else
					{
						angle = pi + angle;
						copyAngle = angle + (dirCount - dirNumber - 1) * (angleStep);
					}
				}

				ringStep = radiusOffset;

				// Rings step inwards from the clicked radius and the outer half mirrors the index.
				// For ringCount 4, radius 100 and radiusOffset 10, rings 0..3 get 100, 90, 90, 100.
				// A large offset makes ringRadius negative, which puts the point on the opposite side
				// of the centre.
				if (ringNumber < ringCount / 2)
				{
					ringRadius = radius - (ringNumber) * ringStep;
				}
				else
				{
					ringRadius = radius - (ringCount - ringNumber - 1) * ringStep;
				}
				#endregion
			}
			else if (layoutMode == LayoutMode_DownLeftRR)//左下象限1对称
			{
				#region 左下象限1为按象限对称
				angleStep = dirAngleOffset;

				// Ranges here are open below and closed above, unlike the first overload, so an
				// angle of exactly 0 falls to the last branch.
				if ( angle > 0 && angle <= pi / 2 )
				{
					if ( ringNumber < ringCount / 2 )
					{
						if ( dirNumber < dirCount / 2 )
						{
							// The first direction half counts down toward the middle: with
							// dirCount 4, directions 0 and 1 are 1 and 0 steps from the angle, and
							// directions 2 and 3 are 0 and 1 steps from the reflected angle.
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * angleStep;
						}
						else
						{
							angle = pi - angle;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * (-angleStep);
						}
					}
					else
					{
						if ( dirNumber < dirCount / 2 )
						{
							angle = 0 - angle;
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * (-angleStep);
						}
						else
						{
							angle = pi + angle;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * angleStep;
						}
					}
				}
				else if (angle > pi / 2 && angle <= pi)
				{
					if ( ringNumber < ringCount / 2 )
					{
						if ( dirNumber < dirCount / 2 )
						{
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * angleStep;
						}
						else
						{
							angle = pi - angle;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * (- angleStep);
						}
					}
					else
					{
						if ( dirNumber < dirCount / 2 )
						{
							angle = pi * 2 - angle;
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * (-angleStep);
						}
						else
						{
							angle = angle - pi;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * angleStep;
						}
					}
				}
				else if (angle > pi && angle <= 3 * pi / 2)
				{
					if ( ringNumber < ringCount / 2 )
					{
						if ( dirNumber < dirCount / 2 )
						{
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * angleStep;
						}
						else
						{
							angle = pi - angle;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * (-angleStep);
						}
					}
					else
					{
						if ( dirNumber < dirCount / 2 )
						{
							angle = pi * 2 - angle;
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * (-angleStep);
						}
						else
						{
							angle = angle - pi;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * angleStep;
						}
					}
				}
				else
				{
					if ( ringNumber < ringCount / 2 )
					{
						if ( dirNumber < dirCount / 2 )
						{
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * angleStep;
						}
						else
						{
							// pi + (2π - angle) equals 3π - angle, the same direction as the π -
							// angle used in the other branches.
							angle = pi + (pi * 2 - angle);
							copyAngle = angle + (dirNumber - (dirCount / 2)) * (-angleStep);
						}
					}
					else
					{
						if ( dirNumber < dirCount / 2 )
						{
							angle = pi * 2 - angle;
							copyAngle = angle + ((dirCount / 2) - dirNumber - 1) * (-angleStep);
						}
						else
						{
							angle = angle - pi;
							copyAngle = angle + (dirNumber - (dirCount / 2)) * angleStep;
						}
					}
				}

				ringStep = radiusOffset;

				if ( ringNumber < ringCount / 2 )
				{
					ringRadius = radius - (ringNumber) * ringStep;
				}
				else
				{
					ringRadius = radius - (ringCount - ringNumber - 1)*  ringStep;
				}
				#endregion
			}
			else if (layoutMode == LayoutMode_AllRR)
			{
				#region  全方位布局

				// The all-around layout uses neither dirAngleOffset nor radiusOffset. Directions
				// divide the full circle and rings divide the radius, as in the first overload.
				double angleOffset = twoPi / dirCount;

				copyAngle = angle - (dirNumber * angleOffset);

				ringStep = radius / (ringCount / 2); //count / 2 是4个象限计算出来的

				if (ringNumber < ringCount / 2)
				{
					ringRadius = ringStep * ((ringCount / 2) - ringNumber);
				}
				else
				{
					ringRadius = ringStep * (ringNumber - (ringCount / 2) + 1);
				}
				#endregion
			}

			// copyAngle and ringRadius both start at 0, so a layoutMode matching no branch returns
			// the centre point.
			int iX = m_AxisX + (int)(ringRadius * Math.Cos(copyAngle));
			int iY = m_AxisY + (int)(ringRadius * Math.Sin(copyAngle));

			return new Point(iX, iY);
		}
//------------------------------------------------------------------------
		/// <summary>
		/// 获取雷达圈网格对称点
		/// </summary>
		private Point GetRingRadialSymPoint2(Point point, int ringCount,
			int dirCount, int ringNumber, int dirNumber)
		{
			// Directions split the full circle evenly, and rings split the radius into ringCount
			// equal steps with no mirroring of indexes. With ringCount 3 and radius 90, rings 0..2
			// get 90, 60 and 30; ring 0 at direction 0 reproduces the click up to truncation.
			double angle, angleStep, copyAngle;
			double radius, ringStep, ringRadius;

			angle = GetAngle2(new Point(m_AxisX, m_AxisY), point);  //三角公式计算角度
			radius = Math.Sqrt(Math.Pow(point.X - m_AxisX, 2) + Math.Pow(point.Y - m_AxisY, 2)); //三角公式计算半径
			
			angleStep = Math.PI * 2 / dirCount;
			copyAngle = angle - (dirNumber * angleStep);
			ringStep = radius / ringCount;
			ringRadius = ringStep * (ringCount - ringNumber);

			int iX = m_AxisX + (int)(ringRadius * Math.Cos(copyAngle));
			int iY = m_AxisY + (int)(ringRadius * Math.Sin(copyAngle));

			return new Point(iX, iY);
		}

		#region 水平网格对称点处理
//------------------------------------------------------------------------
		/// <summary>
		/// 获取水平网格对称点
		/// </summary>
		private Point GetGridSymPoint(Point point, int rowCount, int colCount, int rowNumber, int colNumber)
		{
			double dx, dy, xStep, yStep;

			// dx and dy span from the point to its mirror across each axis, so the copies spread
			// along the segment between the two.
			dx = (m_AxisX - point.X) * 2.0;
			dy = (m_AxisY - point.Y) * 2.0;

			xStep = dx / colCount;
			yStep = dy / rowCount;

			int iX;
			int iY;

			// From the middle index on, the step count skips one slot, so the last copy lands
			// exactly on the mirror point. For axis 400, x 300 and colCount 4: xStep = 50, and
			// columns 0..3 fall on 300, 350, 450, 500.
			if (colNumber < colCount / 2)
			{
				iX = (int)(point.X + colNumber * xStep);
			}
			else
			{
				iX = (int)(point.X + (colNumber + 1) * xStep);
			}

			if (rowNumber < rowCount / 2)
			{
				iY = (int)(point.Y + rowNumber * yStep);
			}
			else
			{
				iY = (int)(point.Y + (rowNumber + 1) * yStep);
			}

			return new Point(iX, iY);
		}

		/// <summary>
		/// 获取水平网格对称点
		/// </summary>
		private Point GetGridSymPoint(Point point, int rowCount, int colCount, int rowNumber, int colNumber, double xOffset,double yOffset)
		{
			double dx, dy, xStep, yStep;

			// Spacing here comes from the caller's xOffset and yOffset. The first half steps away
			// from the point; the second half starts at the mirror point m_AxisX + dx and steps
			// back. Axis 400, X 300, colCount 4 and xOffset 20 give columns 0..3 at 300, 320, 480
			// and 500.
			dx = m_AxisX - point.X;
			dy = m_AxisY - point.Y;

			xStep = xOffset;
			yStep = yOffset;

			int iX;
			int iY;

			if (colNumber < colCount / 2)
			{
				iX = (int)(point.X + colNumber * xStep);
			}
			else
			{
				iX = (int)(m_AxisX + dx + (colCount-colNumber-1) * ( - xStep) );
			}

			if (rowNumber < rowCount / 2)
			{
				iY = (int)(point.Y + rowNumber * yStep);
			}
			else
			{
				iY = (int)(m_AxisY + dy + (rowCount-rowNumber-1) * (- yStep));
			}

			return new Point(iX, iY);
		}
//------------------------------------------------------------------------
		/// <summary>
		/// 获取水平网格对称点1
		/// </summary>
		private Point GetGridSymPoint1(Point point, int rowCount, int colCount, int rowNumber, int colNumber)
		{
			double xOffset, yOffset;

			// Spreads the copies evenly with both ends included, the point and its mirror, so
			// colCount and rowCount must be at least 2. Axis 400, X 300 and colCount 3 give a step
			// of 100 and columns at 300, 400 and 500.
			xOffset = (m_AxisX - point.X) * 2.0;
			yOffset = (m_AxisY - point.Y) * 2.0;

			int iX = (int)(point.X + colNumber * (xOffset / (colCount - 1)));
			int iY = (int)(point.Y + rowNumber * (yOffset / (rowCount - 1)));

			return new Point(iX, iY);
		}
		#endregion
		#endregion
//------------------------------------------------------------------------
//------------------------------------------------------------------------

        #region Drawing Event Handling
        /// <summary>
		/// 鼠标按下
		/// </summary>
		private void pbCanvas_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The right button starts panning: the current cursor is kept in
			// m_CanvasCursorBeforePan, and the screen-space position from Control.MousePosition,
			// rather than the control-relative e.X/e.Y, becomes the pan reference.
			if (e.Button==System.Windows.Forms.MouseButtons.Right)
			{
                //画布平移
                m_CanvasCursorBeforePan = pbCanvas.Cursor;
				pbCanvas.Cursor = m_CanvasCursorPanning;
				m_PanCanvasLastMousePoint.X	= Control.MousePosition.X;
				m_PanCanvasLastMousePoint.Y = Control.MousePosition.Y;
			}
			else if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// The left button works on the snapped point, not the raw e.X/e.Y. Modes outside
				// both case groups, and other buttons, do nothing on press.
				Point mousePoint = GetSnapedPoint(e.X,e.Y);
				//按工具箱“吸附开关”按钮设置，获取吸附后的点

				switch(m_DrawingMode)
				{
					// This group goes to the single-click handler, which records a finished action
					// at once; the second group is routed to DrawMode_MultiClick_MouseDown.
					case DrawMode_Line:
					case DrawMode_Pentagon:
					case DrawMode_Hexagon:
					case DrawMode_Circle:
					case DrawMode_Pencil:
					case DrawMode_RegularPoly:
						#region 画简单和复杂下的形状, 重新计算矩形
						DrawMode_DoubleClick_MouseDown(mousePoint);
						break;
					#endregion
					case DrawMode_Polyline://折线
					case DrawMode_Curve:
					case DrawMode_Rectangle:
					case DrawMode_Polygon:
					case DrawMode_Ellipse:
					case DrawMode_SmallArc:
					case DrawMode_LargeArc:
					case DrawMode_SmallFan:
					case DrawMode_LargeFan:
					case DrawMode_Parallel:
					case DrawMode_AnyTriangle:
					case DrawMode_RegularTriangle:
					case DrawMode_EqualTriangle:
					case DrawMode_RightAngleTriangle:
					case DrawMode_Any4Polygon:
					case DrawMode_Square:
					case DrawMode_Parallel4Polygon:
					case DrawMode_Diamond:
					case DrawMode_AnyTrapezoidal:
					case DrawMode_EqualTrapezoidal:
					case DrawMode_RightAngleTrapezoidal:
					case DrawMode_SmallConcentricArc:
					case DrawMode_LargeConcentricArc:
					case DrawMode_DoubleCircularArc:
					case DrawMode_SmallFanRing:
					case DrawMode_LargeFanRing:
					case DrawMode_DoubleFanRing:
					case DrawMode_DoubleCircularLargeArc:
					case DrawMode_DoubleLargeFanRing:
						#region 重新计算首尾点
						DrawMode_MultiClick_MouseDown(mousePoint);
						break;
					#endregion
				}
			}
		}

        /// <summary>
        /// 鼠标双击
        /// </summary>
        private void DrawMode_DoubleClick_MouseDown2(Point curClickPoint)
        {
            // Resets the working point list to just this click, then recomputes each enabled
            // reflection list from it, so points from earlier clicks are dropped.
            m_DrawingPoints.Clear();
            m_DrawingPoints.Add(curClickPoint);

            //获取对称点
            if (toolBtnHorizonSym.Checked == true)
            {
                //绘制水平对称点
                m_DrawingHSymPoints.Clear();
                m_DrawingHSymPoints.Add(GetSymmetricalPoint(SymMode_Horizon, curClickPoint));
            }

            if (toolBtnVerticalSym.Checked == true)
            {
                //绘制垂直对称点
                m_DrawingVSymPoints.Clear();
                m_DrawingVSymPoints.Add(GetSymmetricalPoint(SymMode_Vertical, curClickPoint));
            }

            if (toolBtnOriginSym.Checked == true)
            {
                //绘制中心对称点
                m_DrawingOSymPoints.Clear();
                m_DrawingOSymPoints.Add(GetSymmetricalPoint(SymMode_Original, curClickPoint));
            }

            // Ring and grid modes share one row-by-column array. The toolbar counts are doubled,
            // and the array is rebuilt only when both counts are at least 1; see
            // CreateListPointArray for what each cell holds.
            if (toolBtnRadialRingSym.Checked == true || toolBtnGridSym.Checked == true)
            {
                //释放原来的列表
                int rowCount = GetComboxInputCount(toolCBSymCount1) * 2;
                int colCount = GetComboxInputCount(toolCBSymCount2) * 2;
                if (rowCount >= 1 && colCount >= 1)
                {
                    //创建新的列表
                    m_DrawingRSymPoints = new object[rowCount, colCount];
                    CreateListPointArray(ref m_DrawingRSymPoints, rowCount, colCount);
                }
            }

            if (toolBtnHGridSym.Checked == true)
            {
                //绘制水平网格对称点
                int rowCount = GetComboxInputCount(toolCBSymCount1);
                int colCount = GetComboxInputCount(toolCBSymCount2);
                m_DrawingHGridSymPoints.Clear();
            }

            m_bDrawingFlag = true;
        }

        /// <summary>
        /// 获取绘图模式的扇面类型
        /// </summary>
        private int GetDrawModeArcType(int drawMode)
        {
            // Returns 1 for the small arc, fan and ring modes, 2 for the large ones, and 0 for
            // every other mode.
            int iArcType = 0;

            switch (drawMode)
            {
                case DrawMode_SmallArc:
                case DrawMode_SmallConcentricArc:
                case DrawMode_DoubleCircularArc:
                case DrawMode_DoubleFanRing:
                case DrawMode_SmallFan:
                case DrawMode_SmallFanRing:
                    iArcType = 1;
                    break;
                case DrawMode_LargeArc:
                case DrawMode_LargeConcentricArc:
                case DrawMode_DoubleCircularLargeArc:
                case DrawMode_DoubleLargeFanRing:
                case DrawMode_LargeFan:
                case DrawMode_LargeFanRing:
                    iArcType = 2;
                    break;
            }
            return iArcType;
        }

        /// <summary>
        /// 鼠标双击的绘图动作，记录动作到列表
        /// </summary>
        private void DrawMode_DoubleClick_MouseDown(Point curClickPoint)
        {
            //用于加入绘图列表的hshtable
            Hashtable htableOfDrawingAction = new Hashtable();
            // Builds the record passed to AddOneDrawingActionToList as a Hashtable keyed by name.
            // "Brush" is set only while fill mode is checked, so readers must expect that key to
            // be missing.
            htableOfDrawingAction["DrawMode"] = m_DrawingMode;//绘图模式
            htableOfDrawingAction["ActionName"] = m_DrawingModeName;//名称
            htableOfDrawingAction["ActionType"] = DrawActionType_Drawing;//动作类型
            htableOfDrawingAction["Pen"] = GetSelectedLineStyle();//画笔
            if (this.toolBtnSwitchFillMode.CheckState == CheckState.Checked)
                htableOfDrawingAction["Brush"] = GetSelectedBrushStyle();//画刷

            double xOffset = 0;
            double yOffset = 0;
            int rowCount = 0;
            int colCount = 0;
            //有图元阵列的绘图模式
            GetInputedRowColCountAndOffset(curClickPoint, ref rowCount, ref colCount, ref xOffset, ref yOffset);
            htableOfDrawingAction["xOffset"] = xOffset;//x偏移值
            htableOfDrawingAction["yOffset"] = yOffset;//y偏移值

            int edgecount = 0;
            // EdgeCount is the user's edge count for regular polygons, 3 for regular triangles and
            // 0 otherwise.
            if (m_DrawingMode == DrawMode_RegularPoly)//正多边形
            {
                edgecount = GetRegularPolygonEdgeCount();
            }
            else if (m_DrawingMode == DrawMode_RegularTriangle)//正三角形
            {
                edgecount = 3;
            }

            //扇面类型
            int iArcType = GetDrawModeArcType(m_DrawingMode);

            

            htableOfDrawingAction["EdgeCount"] = edgecount;
            htableOfDrawingAction["ArcType"] = iArcType;

            

            // Points is a rowCount-by-colCount array whose cells start null.
            // AddSymPointToPointArray fills it from the click, the three reflection toggles, the
            // layout and centre-array modes, and the offsets.
            object[,] drawingPoints = new object[rowCount, colCount];

            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < colCount; j++)
                {
                    drawingPoints[i, j] = null;
                }
            }

            //将对称点加入
            AddSymPointToPointArray(toolBtnHorizonSym.Checked, toolBtnVerticalSym.Checked, toolBtnOriginSym.Checked, m_LayoutMode, this.m_CenterArrayMode,
                            ref drawingPoints, rowCount, colCount, curClickPoint, xOffset, yOffset);

            htableOfDrawingAction["Points"] = drawingPoints;

            //加入正式绘图列表（合成多个实际绘图动作）
            this.AddOneDrawingActionToList(htableOfDrawingAction);

            // The drawing flag is raised only after the action has been added to the list.
            m_bDrawingFlag = true;
        }

        /// <summary>
        /// 列表中使用列表
        /// </summary>
        private void CreateListPointArray(ref object[,] pointArray, int rowCount, int colCount)
        {
            // Cell [0, 0] is left null and every other cell gets its own empty List<Point>, so
            // callers must not treat [0, 0] as a list. rowCount and colCount must not exceed the
            // array's dimensions.
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < colCount; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        pointArray[i, j] = null;
                    }
                    else
                    {
                        List<Point> cellPoints = new List<Point>();
                        pointArray[i, j] = cellPoints;
                    }
                }
            }
        }
        #endregion
    }
}
