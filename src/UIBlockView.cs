/*
 * Draws one mine Block. The constructor takes a pooled object, parents it under the mine
 * renderer's root, places it by grid coordinates, picks a sprite by block type and reorders every
 * block's draw order. Edges and cracks are pooled child transforms tracked in _edges and _cracks,
 * and they go back to the pool through the Remove methods, HideView or Recycle. A click shakes the
 * view and sends a BLOCK_CLICK notification, either for this block or, when it is not exposed, for
 * the block above it. Recycle also clears the block's link to this view, so any later click is
 * ignored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Core.World.UI;
using UnityEngine.UI;
using Utlis;
using Constant;
using Manager;

//表示一个矿块，这里只是创建View，不需要对数据进行修改
//可以看做是一个Cell组件
public class UIBlockView : UIView
{
    //矿块大小和偏移量
    public const float BlockSize = 103f;
    /// <summary>
    /// Each edge is centred 45 units from the block's centre, inside the 51.5-unit half size.
    /// </summary>
    public const float EdgeOffset = 45f;

	//震动摇晃时间
    const float ShakeDouration = 0.3f; // Shake duration

	//矿块和遮盖图片
    Image blockSp;
    Image maskSp;
	//当前块
    Block mblock;
	//默认类型
    string normalStr;
    //裂痕方向计数
    int _crackCounter = -1;
    /// <summary>
    /// Cracks can pile up without limit, while _edges, being keyed by side, holds at most one edge
    /// per side.
    /// </summary>
    readonly List<Transform> _cracks = new List<Transform>();
    readonly Dictionary<EdgeType, Transform> _edges = new Dictionary<EdgeType, Transform>();

    /// <summary>
    /// The position is x * 103 across and -depth * 103 down, so x=2, depth=3 sits at (206, -309).
    /// </summary>
    public UIBlockView(Block block)
    {
        mblock = block;
        ViewRoot = GameManager.Instance.MyPoolManager.GetBlock().gameObject;
		//添加到Root节点下
        GameUtlis.MoveToParent(ViewRoot.transform, this.MineRenderer.Root.transform);
		//设置位置和名字
        ViewRoot.transform.localPosition = new Vector3(block.x * BlockSize, -block.depth * BlockSize);
        ViewRoot.name = "Block" + block.x + block.depth;
        RefreshType();
        // This re-sorts the siblings of every block in the grid that has a view, not just this
        // one.
        AdjustRenderSort();
    }

    public void Recycle()
    {
        // Cracks and edges are parented under ViewRoot, so they are handed back to the pool one by
        // one before the root itself is recycled.
        RemoveCracks();
        RemoveEdges();
        mblock.View = null;
        mblock = null;
        GameManager.Instance.MyPoolManager.Recycle(ViewRoot.transform);
    }

    protected override void OnInitComponents()
    {
        base.OnInitComponents();

        blockSp = this.FindChildComponent<Image>("Block_Sp", null);
        maskSp = this.FindChildComponent<Image>("Mask_Sp", null);

        Button item = ViewRoot.GetComponent<Button>();
        // Clicks on the pooled root's Button are routed to OnBlockClicked.
        item.onClick.AddListener(OnBlockClicked);
    }

	//增加墙（四个）
    public void AddEdge(EdgeType edgeType)
    {
        // Adding a side that already exists does nothing, so edges never stack.
        if (_edges.ContainsKey(edgeType))
        {
            return;
        }

		//拿到墙对象（这个墙在预设节点和背景是一样）
        Transform edgeObj = GameManager.Instance.MyPoolManager.GetEdge();
        // If the pool returns nothing, nothing is recorded, and the side can still be added later.
        if (edgeObj != null)
        {
			//随机图片
            edgeObj.GetComponent<Image>().sprite = GameManager.Instance.MyPoolManager.GetRandomEdge();
			//保存
            _edges[edgeType] = edgeObj;
			//修改父节点和本地位置
            GameUtlis.MoveToParent(edgeObj, ViewRoot.transform);
            //计算四个方向
            switch (edgeType)
            {
                case EdgeType.up:
                case EdgeType.down:
                    //每个图片是一个方框，只有一边，所以需要位移和旋转
                    bool isUp = edgeType == EdgeType.up;

                    // Up goes to (0,45) turned 180°, down to (0,-45) at 0°, left to (-45,0) at
                    // -90° and right to (45,0) at 90°.
                    edgeObj.localPosition = isUp ? Vector3.up * EdgeOffset : Vector3.down * EdgeOffset;
                    edgeObj.localRotation = Quaternion.Euler(0, 0, isUp ? 180 : 0);
                    break;

                case EdgeType.left:
                case EdgeType.right:
                    bool isLeft = edgeType == EdgeType.left;

                    edgeObj.localPosition = isLeft ? Vector3.left * EdgeOffset : Vector3.right * EdgeOffset;
                    edgeObj.localRotation = Quaternion.Euler(0, 0, isLeft ? -90 : 90);
                    break;
            }
        }
    }

	//增加裂痕
    public void AddCrack()
    {
      
        Transform crackObj = GameManager.Instance.MyPoolManager.GetCrack();

        if (crackObj != null)
        {
            //随机一个方向
            if (_crackCounter == -1)
            {
                // The integer Range excludes 4, so the start is 0 to 3. The increment and modulo
                // then turn each new crack a further 90°: a start of 2 gives 270° for the first
                // crack and 0° for the second.
                _crackCounter = Random.Range(0, 4);
            }

           _crackCounter++;
            _crackCounter = _crackCounter % 4;
            //修改父节点
            GameUtlis.MoveToParent(crackObj, ViewRoot.transform);
            //直接旋转角度，每个90度
            crackObj.rotation = Quaternion.Euler(0, 0, _crackCounter * 90);
            //随机裂痕图片
            crackObj.GetComponent<Image>().sprite = GameManager.Instance.MyPoolManager.CrackSps[Random.Range(1,4) - 1];

            _cracks.Add(crackObj);
        }
    }

    public void RemoveCracks()
    {
        if (_cracks != null)
        {
            foreach (var item in _cracks)
            {
				//回收
               
                GameManager.Instance.MyPoolManager.Recycle(item);
            }

            _cracks.Clear();
        }
    }

	//移除某条边
    public void RemoveEdge(EdgeType edgeType)
    {
        if (_edges.ContainsKey(edgeType))
        {
            Transform edgeObj = _edges[edgeType];
            if (edgeObj != null)
            {
				//回收
                GameManager.Instance.MyPoolManager.Recycle(edgeObj);
            }

            // The entry is removed even when its transform was null.
            _edges.Remove(edgeType);
        }
    }

    public void RemoveEdges()
    {
        if (_edges != null)
        {
            foreach (var item in _edges)
            {
                GameManager.Instance.MyPoolManager.Recycle(item.Value);
            }

            _edges.Clear();
        }
    }

    //处理摇晃效果
    public void ShakeHit()
    {
		//开启协同处理摇晃
        StartCoroutine(DoShakeHit());
    }

	//调整视图渲染顺序
    private void AdjustRenderSort()
    {
		//获取表和宽
        var grid = MineManager.Instance.Grid.GetAllBlocks();
        int width = MineManager.Instance.Grid.Width;

        int index = 0;
		//获取表的行数
        int count = grid.Count;
		
	
		//从最后一行开始依次设置视图的兄弟节点顺序
        for (int i = count - 1; i >= 0; i--)
        {
            for (int j = 0; j < width; j++)
            {
                var item = grid[i][j];
                // Only blocks with views take an index, so the indices stay contiguous. Each row
                // must hold at least width entries.
                if (item != null && item.View != null)
                {
                    Transform tran = item.View.ViewRoot.transform;
					//是否已经放置在指定位置
                    if (tran.GetSiblingIndex() != index)
                    {
                        item.View.ViewRoot.transform.SetSiblingIndex(index);
                    }

                    index++;
                }
            }
        }
    }

    //摇晃矿块协同
    private IEnumerator DoShakeHit()
    {
        Transform viewTran = ViewRoot.transform;
        // Random.Range(-1f, -2f) lies between -2 and -1, so the sign is -1 and the starting tilt
        // falls between -20° and -10°.
        float randomRotation = Mathf.Sign(Random.Range(-1f, -2f)) * Random.Range(10f, 20f);

        float startTime = Time.time;
        float endTime = startTime + ShakeDouration;

        float time = startTime;
        while (time < endTime)
        {
            // This runs from 0 to 1 over 0.3 seconds. Lerp clamps its factor, so the tilt, scaled
            // by 1.5, reaches 0 at two thirds of the duration, while the cosine makes it swing
            // back and forth.
            float pecentage = (time - startTime) / ShakeDouration;

            viewTran.localScale = Vector3.one * (Mathfx.Berp(1.3f, 1f, pecentage));
            viewTran.rotation = Quaternion.Euler(
                0, 
                0, 
                Mathf.Lerp(randomRotation, 0f, pecentage * 1.5f) * Mathf.Cos(pecentage * 20)
            );
            Vector3 pos = viewTran.position;
            pos.z = Mathfx.Lerp(-0.05f, 0f, pecentage);

            viewTran.position = pos;
            // The time is built up from deltaTime, so the loop ends once the summed frame times
            // reach 0.3 seconds.
            time += Time.deltaTime;

            yield return null;
        }

        // The loop exits before the percentage hits 1, so scale, rotation and z are reset here
        // exactly.
        viewTran.localScale = Vector3.one;
        viewTran.rotation = Quaternion.identity;
		//修改坐标
        viewTran.position = new Vector3(viewTran.position.x, viewTran.position.y, 0f);
    }

	//获取底部值y值
    public float GetBottomY()
    {
        // This is the local y minus 51.5; depth 3 gives -309 - 51.5 = -360.5.
        return ViewRoot.transform.localPosition.y - BlockSize * 0.5f;
    }

    //响应矿块单击（摇晃和音效）
    private void OnBlockClicked()
    {
        // The block is null after Recycle, so clicks on a recycled view are ignored.
        if (mblock == null)
        {
            return;
        }

        if (mblock.IsExposed())
        {
            //不为空的情况下摇晃方块
            if (!mblock.IsEmpty())
            {
                ShakeHit();
            }

            //根据块的hp播放敲击声
            if (mblock.hp > 1)
            {
                GameManager.Instance.GameSoundManager.PlayHitRock();
            }

            //触发点击
            HandlerBlockClick(mblock);
        }
        else
        {
            //获取上方的块
            Block up = mblock.Up();
          
            // A click on a hidden block is passed to the exposed block above it, and the
            // notification carries that upper block.
            if (up.IsExposed())
            {
                if (up.View != null && !up.IsEmpty())
                {
                    //上方块不为空时发生震动
                    up.View.ShakeHit();

                    // The sound here depends on this hidden block's hp, not on the upper block's.
                    if (mblock.hp > 1)
                    {
              
                        GameManager.Instance.GameSoundManager.PlayHitRock();
                    }
                }

                //触发点击事件
                HandlerBlockClick(up);
            }
        }
    }

	//向中介者发送消息通知，注册的对象将收到消息
    private void HandlerBlockClick(Block blk)
    {
        NotificationManager.Instance.Notify(NotificationType.BLOCK_CLICK, blk);
    }

	//显示遮罩
    public void ShowMask(bool show)
    {
        maskSp.gameObject.SetActive(show);
    }

	//隐藏视图
    public void HideView()
    {
     
        // ViewRoot stays active and still linked to its block; only the sprite and mask are hidden
        // and the decorations pooled.
        ShowMask(false);
		//取消激活
        blockSp.gameObject.SetActive(false);
        RemoveCracks();
        RemoveEdges();
    }

	//刷新不同类型的方块
    public void RefreshType()
    {
		//拿到块数据
        var type = mblock.Type;

        // Only ladder reactivates blockSp; the other cases change the sprite without touching its
        // active state, so a view hidden by HideView stays hidden.
        switch (type)
        {
            case BlockType.ladder:
                blockSp.sprite = GameManager.Instance.MyPoolManager.Ladder;
                blockSp.gameObject.SetActive(true);
                break;

            case BlockType.coalBomb:
                blockSp.sprite = GameManager.Instance.MyPoolManager.Dynamite;
                break;

            case BlockType.goldBomb:
                blockSp.sprite = GameManager.Instance.MyPoolManager.Bomb;
                break;

            case BlockType.rock:
                blockSp.sprite = GameManager.Instance.MyPoolManager.GetRandomRock();
                break;      
            // Every other BlockType gets a random mud sprite.
            default:
                blockSp.sprite = GameManager.Instance.MyPoolManager.GetRandomMud();
                break;
        }
    }
}
