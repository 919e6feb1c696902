/*
 * Holds one Facebook request: a type code choosing a share or a promotional post, plus the text,
 * link and image fields a promotion uses.
 */
using System;
public class enFaceBookRequestPack
{
    public const int TYPE_SHARE = 1;
    public const int TYPE_POST_PROMOTION = 2;

    // Types
    public int type;

    // NOTE For Posting promotional post

    public String promotion_text;
    public String promotion_link_address;
    public String promotion_link_name;

    public String promotion_image_address;
    public String promotion_image_caption;
}
