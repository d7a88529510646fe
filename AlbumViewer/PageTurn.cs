/*
 * Animates turning pages between stored left/right page pairs on a canvas, driven by the mouse. A
 * press in a top or bottom corner at the outer edge calls BeginTurn, which picks the turning page,
 * the landing page and the two pages that stay still, and gives the moving pages ScaleTransforms.
 * Dragging feeds ApplyProgress a value from 0 to 1. Releasing starts a per-frame
 * CompositionTarget.Rendering loop that runs progress to 0 or 1, then resets z-order and raises
 * PageTurned if the page turned. Initialize must run before any mouse input; Release removes the
 * handlers Initialize added.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ImageViewerClient.ViewerCommon;

namespace ImageViewerClient.AlbumViewer
{
    /// <summary>
    /// 見開き（左ページ・右ページの組）をキャンバス上に持ち、ページの角のクリック・ドラッグでめくる。
    /// CurrentSpreadIndex は保持している見開きの中での位置で、めくり終わるたびに PageTurned を通知する。
    /// </summary>
    public class PageTurn
    {
        // ページの角として反応する範囲（px）
        private const double CornerSize = 100;
        // これ未満の移動で離した場合はクリックとしてめくる（px）
        private const double ClickDistance = 4;
        // 1枚めくる時間（ms）
        private const double TurnMilliseconds = 600;

        // [0] = 左ページ, [1] = 右ページ
        private readonly List<FrameworkElement[]> spreads = new List<FrameworkElement[]>();
        private Canvas canvas;
        private int currentSpreadIndex;

        // めくり中の状態（direction 1:次へ, -1:前へ, 0:なし）
        private int direction;
        /// <summary>
        /// True from mouse-up until the rendering loop reaches its target; while set, new presses,
        /// drags and releases are ignored.
        /// </summary>
        private bool animating;
        /// <summary>
        /// Always clamped to 0..1 by ApplyProgress; 0.5 is the point where the page passes the
        /// spine.
        /// </summary>
        private double progress;
        private double progressTarget;
        private Point dragStart;
        private DateTime lastFrame;
        private FrameworkElement turningPage;
        private FrameworkElement landingPage;
        private FrameworkElement fromStaticPage;
        private FrameworkElement toStaticPage;

        public event EventHandler PageTurned;

        public int CurrentSpreadIndex
        {
            get { return currentSpreadIndex; }
            // The setter neither checks the range nor redraws; call InitializeZOrder afterwards to
            // show the chosen spread.
            set { currentSpreadIndex = value; }
        }

        public void Initialize(Canvas pageCanvas)
        {
            canvas = pageCanvas;
            canvas.MouseLeftButtonDown += new MouseButtonEventHandler(OnMouseDown);
            canvas.MouseMove += new MouseEventHandler(OnMouseMove);
            canvas.MouseLeftButtonUp += new MouseButtonEventHandler(OnMouseUp);
            // Losing capture mid-drag still settles the turn. The ReleaseMouseCapture inside
            // OnMouseUp raises this event again, but by then animating is already true, so the
            // second call returns at once.
            canvas.LostMouseCapture += new MouseEventHandler(OnMouseUp);
            InitializeZOrder();
        }

        /// <summary>
        /// 見開きをすべてキャンバスから外し、キャンバスのマウス処理も外す（ページを読み直す時）
        /// </summary>
        public void Release()
        {
            while (spreads.Count > 0) RemoveFirstSpread();
            // A new delegate instance still unsubscribes, because delegates compare equal by
            // target and method.
            canvas.MouseLeftButtonDown -= new MouseButtonEventHandler(OnMouseDown);
            canvas.MouseMove -= new MouseEventHandler(OnMouseMove);
            canvas.MouseLeftButtonUp -= new MouseButtonEventHandler(OnMouseUp);
            canvas.LostMouseCapture -= new MouseEventHandler(OnMouseUp);
        }

        public void AddSpread(PhotoAlbumLeftPage left, PhotoAlbumRightPage right)
        {
            spreads.Add(new FrameworkElement[] { left, right });
        }

        /// <summary>
        /// 先頭に追加する。CurrentSpreadIndex は同じ見開きを指したままにする
        /// </summary>
        public void AddFirstSpread(PhotoAlbumLeftPage left, PhotoAlbumRightPage right)
        {
            spreads.Insert(0, new FrameworkElement[] { left, right });
            // A count above 1 means an existing spread was pushed back one place, e.g. index 2
            // becomes 3. Inserting into an empty list leaves the index at 0.
            if (spreads.Count > 1) currentSpreadIndex++;
        }

        public void RemoveFirstSpread()
        {
            if (spreads.Count == 0) return;
            RemoveFromCanvas(spreads[0]);
            spreads.RemoveAt(0);
            if (currentSpreadIndex > 0) currentSpreadIndex--;
        }

        public void RemoveLastSpread()
        {
            if (spreads.Count == 0) return;
            RemoveFromCanvas(spreads[spreads.Count - 1]);
            spreads.RemoveAt(spreads.Count - 1);
            // Keeps the index inside the list: with 3 spreads and index 2, removing the last one
            // gives index 1; an empty list gives 0.
            if (currentSpreadIndex > spreads.Count - 1) currentSpreadIndex = Math.Max(0, spreads.Count - 1);
        }

        /// <summary>
        /// 今の見開きを一番上に表示し、他の見開きは隠す。めくりの変形も元に戻す
        /// </summary>
        public void InitializeZOrder()
        {
            for (int i = 0; i < spreads.Count; i++)
            {
                foreach (FrameworkElement page in spreads[i])
                {
                    page.RenderTransform = Transform.Identity;
                    // Giving the current spread a z-index equal to spreads.Count puts it above
                    // every other spread, whose z-index is its own index, below Count.
                    Panel.SetZIndex(page, i == currentSpreadIndex ? spreads.Count : i);
                    page.Visibility = i == currentSpreadIndex ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }

        private void RemoveFromCanvas(FrameworkElement[] spread)
        {
            foreach (FrameworkElement page in spread)
            {
                Panel parent = page.Parent as Panel;
                if (parent != null) parent.Children.Remove(page);
            }
        }

        private double LeftEdge()
        {
            double x = Canvas.GetLeft(spreads[currentSpreadIndex][0]);
            // Canvas.GetLeft returns NaN when Left was never set; that is treated as 0.
            return double.IsNaN(x) ? 0 : x;
        }

        // 綴じ目 = 右ページの左端
        private double Spine()
        {
            double x = Canvas.GetLeft(spreads[currentSpreadIndex][1]);
            return double.IsNaN(x) ? 0 : x;
        }

        private double RightEdge()
        {
            return Math.Min(Spine() + spreads[currentSpreadIndex][1].ActualWidth, canvas.ActualWidth);
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (animating || direction != 0 || spreads.Count == 0) return;
            Point p = e.GetPosition(canvas);
            // Only the top and bottom 100 px bands count; on an 800 px-high canvas that is Y < 100
            // or Y > 700.
            bool corner = p.Y < CornerSize || p.Y > canvas.ActualHeight - CornerSize;
            if (corner && p.X > RightEdge() - CornerSize && currentSpreadIndex < spreads.Count - 1) BeginTurn(1);
            else if (corner && p.X < LeftEdge() + CornerSize && currentSpreadIndex > 0) BeginTurn(-1);
            else return;
            dragStart = p;
            // Capture keeps move and up events coming when the pointer leaves the canvas.
            canvas.CaptureMouse();
            e.Handled = true;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (direction == 0 || animating) return;
            // Max(1, …) avoids dividing by zero when the pages have no width yet.
            double width = Math.Max(1, RightEdge() - LeftEdge());
            // Multiplying by -direction makes dragging towards the spine positive in both
            // directions. With width 800, dragging 400 px left on a forward turn gives 0.5.
            ApplyProgress((e.GetPosition(canvas).X - dragStart.X) * -direction / width);
        }

        /// <summary>
        /// クリックか綴じ目を越えるドラッグならめくり切り、それ以外は元に戻す
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (direction == 0 || animating) return;
            animating = true;
            bool click = Math.Abs(e.GetPosition(canvas).X - dragStart.X) < ClickDistance;
            canvas.ReleaseMouseCapture();
            // A drag released at 0.3 goes back to 0; a click, or any drag at 0.5 or more, finishes
            // the turn.
            progressTarget = click || progress >= 0.5 ? 1 : 0;
            lastFrame = DateTime.Now;
            CompositionTarget.Rendering += new EventHandler(OnRendering);
        }

        /// <summary>
        /// 次へ: 右ページが綴じ目を軸に倒れ、その裏（次の左ページ）が起き上がる。前へはその逆
        /// </summary>
        private void BeginTurn(int turnDirection)
        {
            direction = turnDirection;
            FrameworkElement[] from = spreads[currentSpreadIndex];
            FrameworkElement[] to = spreads[currentSpreadIndex + direction];
            // A forward turn moves the right page (index 1); a backward turn moves the left page
            // (index 0).
            int turningSide = direction > 0 ? 1 : 0;
            turningPage = from[turningSide];
            fromStaticPage = from[1 - turningSide];
            landingPage = to[1 - turningSide];
            toStaticPage = to[turningSide];
            // 左ページは自身の座標で綴じ目の位置、右ページは左端を軸にする
            double leftSpine = Spine() - LeftEdge();
            turningPage.RenderTransform = new ScaleTransform(1, 1, direction > 0 ? 0 : leftSpine, 0);
            landingPage.RenderTransform = new ScaleTransform(0, 1, direction > 0 ? leftSpine : 0, 0);
            // The landing page goes above the still page of the target spread, and both go above
            // the current spread, which sits at Count.
            Panel.SetZIndex(landingPage, spreads.Count + 1);
            Panel.SetZIndex(toStaticPage, spreads.Count);
            ApplyProgress(0);
        }

        /// <summary>
        /// 0 = めくる前, 1 = めくり終わり。綴じ目（0.5）までは今の見開き、越えたら次の見開きを見せる
        /// </summary>
        private void ApplyProgress(double value)
        {
            progress = Math.Max(0, Math.Min(1, value));
            ((ScaleTransform)turningPage.RenderTransform).ScaleX = Math.Max(0, 1 - 2 * progress);
            ((ScaleTransform)landingPage.RenderTransform).ScaleX = Math.Max(0, 2 * progress - 1);
            // At progress 0.25 the turning page has ScaleX 0.5 and the landing page 0. At 0.75 the
            // turning page is 0 and the landing page is 0.5.
            Visibility before = progress <= 0.5 ? Visibility.Visible : Visibility.Hidden;
            Visibility after = progress <= 0.5 ? Visibility.Hidden : Visibility.Visible;
            turningPage.Visibility = before;
            fromStaticPage.Visibility = before;
            landingPage.Visibility = after;
            toStaticPage.Visibility = after;
        }

        private void OnRendering(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // The step comes from elapsed time, so a full 0→1 run takes 600 ms at any frame rate;
            // a 16 ms frame advances about 0.027.
            double step = (now - lastFrame).TotalMilliseconds / TurnMilliseconds;
            lastFrame = now;
            ApplyProgress(progress < progressTarget ? Math.Min(progressTarget, progress + step) : Math.Max(progressTarget, progress - step));
            // Exact equality is reached because Min/Max stop on the target.
            if (progress != progressTarget) return;

            CompositionTarget.Rendering -= new EventHandler(OnRendering);
            bool turned = progressTarget == 1;
            // The index moves only when the turn completed, not when it sprang back.
            if (turned) currentSpreadIndex += direction;
            direction = 0;
            animating = false;
            // Replaces the ScaleTransforms with Identity and restores z-order and visibility for
            // the now-current spread.
            InitializeZOrder();
            if (turned && PageTurned != null) PageTurned(this, EventArgs.Empty);
        }
    }
}
