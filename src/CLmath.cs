using Sce.PlayStation.Core;

/// <summary>
/// Static 2D geometry helpers for collision tests. When a CLhit is passed, results go into its
/// hitDist, hitX/hitY and normal fields; passing null skips that.
/// </summary>
public class CLmathUtil
{
    /// <summary>
    /// Shortest distance from P to segment AB, measured to the nearer end when P projects outside
    /// it. A and B must differ, or t divides by zero.
    /// </summary>
    public static float pointDistanceFromLineSegment(float px, float py, float ax, float ay, float bx,  float by, CLhit hit)
    {
        float abX = bx-ax; // AB = B - A
        float abY = by-ay;
        float apX = px-ax; // AP = P - A
        float apY = py-ay;
        float abLenSq = abX*abX + abY*abY; // |AB|^2
        float abApDot = apX*abX + apY*abY; // AB.AP
        // t is P's projection along AB as a fraction, 0 at A and 1 at B. E.g. A=(0,0), B=(10,0),
        // P=(4,3) gives t=0.4, distance 3 and hit point (4,0).
        float t = abApDot / abLenSq; // t = AB.AP / |AB|^2
        
        if (t>=0.0f && t <= 1.0f) // lies between A and B, therefore project onto AB
        {
            float pCrossAb = (apX*abY - apY*abX) / abLenSq; // (AP x AB) / |AB|^2
            float distance = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq); // return |AP x AB| / |AB| = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq)
            if (hit != null)
            {
                float abLenRcp = 1.0f/FMath.Sqrt(abLenSq);
                hit.hitDist = distance;
                hit.hitX = ax + t*abX;
                hit.hitY = ay + t*abY;
                // The cross product's sign says which side of AB P lies on. The normal is chosen
                // so it points from the segment towards P; in the example above it is (0,1).
                if (pCrossAb < 0.0f)
                {
                    hit.normalX = -abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY =  abX*abLenRcp;
                }
                else
                {
                    hit.normalX =  abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY = -abX*abLenRcp;
                }
            }
            return distance;
        }
        else // lies outside A or B, therefore return the distance from the closest one of them
        {
            float pbX = px-bx; // PB = P - B
            float pbY = py-by;
            
            float paLen = FMath.Sqrt(apX*apX + apY*apY); // |PA|
            float pbLen = FMath.Sqrt(pbX*pbX + pbY*pbY); // |PB|

            float retVal;
            // Outside the span the nearer end is used, and B wins a tie. The normal runs from that
            // end to P, so P lying exactly on the end gives a zero length to divide by.
            if (paLen<pbLen)
            {
                retVal = paLen;
                if (hit!=null)
                {
                    hit.hitDist = paLen;
                    hit.hitX = ax;
                    hit.hitY = ay;
                    hit.normalX = apX/paLen; // unit vector from A to P
                    hit.normalY = apY/paLen; // unit vector from A to P
                }
            }
            else
            {
                retVal = pbLen;
                if (hit!=null)
                {
                    hit.hitDist = pbLen;
                    hit.hitX = bx;
                    hit.hitY = by;
                    hit.normalX = pbX/pbLen; // unit vector from B to P
                    hit.normalY = pbY/pbLen; // unit vector from B to P
                }
            }
            return retVal;
        }
    }
    /// <summary>
    /// Like pointDistanceFromLineSegment, but a P beyond either end returns 1e8 and leaves hit
    /// untouched. Only the segment's interior can collide.
    /// </summary>
    public static float pointDistanceFromLineSegment_ignoreEnds(float px, float py, float ax, float ay, float bx,  float by, CLhit hit)
    {
        float abX = bx-ax; // AB = B - A
        float abY = by-ay;
        float apX = px-ax; // AP = P - A
        float apY = py-ay;
        float abLenSq = abX*abX + abY*abY; // |AB|^2
        float abApDot = apX*abX + apY*abY; // AB.AP
        float t = abApDot / abLenSq; // t = AB.AP / |AB|^2
        
        if (t>=0.0f && t <= 1.0f) // lies between A and B, therefore project onto AB
        {
            float pCrossAb = (apX*abY - apY*abX) / abLenSq; // (AP x AB) / |AB|^2
            float distance = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq); // return |AP x AB| / |AB| = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq)
            if (hit != null)
            {
                float abLenRcp = 1.0f/FMath.Sqrt(abLenSq);
                hit.hitDist = distance;
                hit.hitX = ax + t*abX;
                hit.hitY = ay + t*abY;
                if (pCrossAb < 0.0f)
                {
                    hit.normalX = -abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY =  abX*abLenRcp;
                }
                else
                {
                    hit.normalX =  abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY = -abX*abLenRcp;
                }
            }
            return distance;
        }
        else
        {
            return 100000000.0f;
        }
    }
    /// <summary>
    /// Mirror of pointDistanceFromLineSegment with every normal negated, so it points from P
    /// towards the segment.
    /// </summary>
    private static float lineSegmentDistanceFromPoint(float ax, float ay, float bx, float by, float px, float py, CLhit hit) // normal comes from p.o.v. of p
    {
        float abX = bx-ax; // AB = B - A
        float abY = by-ay;
        float apX = px-ax; // AP = P - A
        float apY = py-ay;
        float abLenSq = abX*abX + abY*abY; // |AB|^2
        float abApDot = apX*abX + apY*abY; // AB.AP
        float t = abApDot / abLenSq; // t = AB.AP / |AB|^2
        
        if (t>=0.0f && t <= 1.0f) // lies between A and B, therefore project onto AB
        {
            float pCrossAb = (apX*abY - apY*abX) / abLenSq; // (AP x AB) / |AB|^2
            float distance = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq); // return |AP x AB| / |AB| = FMath.Abs(pCrossAb)*FMath.Sqrt(abLenSq)
            if (hit != null)
            {
                float abLenRcp = 1.0f/FMath.Sqrt(abLenSq);
                hit.hitDist = distance;
                hit.hitX = ax + t*abX;
                hit.hitY = ay + t*abY;
                if (pCrossAb < 0.0f)
                {
                    hit.normalX =  abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY = -abX*abLenRcp;
                }
                else
                {
                    hit.normalX = -abY*abLenRcp; // perpendicular to direction of segment
                    hit.normalY =  abX*abLenRcp;
                }
            }
            return distance;
        }
        else // lies outside A or B, therefore return the distance from the closest one of them
        {
            float pbX = px-bx; // PB = P - B
            float pbY = py-by;
            
            float paLen = FMath.Sqrt(apX*apX + apY*apY); // |PA|
            float pbLen = FMath.Sqrt(pbX*pbX + pbY*pbY); // |PB|

            float retVal;
            if (paLen<pbLen)
            {
                retVal = paLen;
                if (hit!=null)
                {
                    hit.hitDist = paLen;
                    hit.hitX = ax;
                    hit.hitY = ay;
                    hit.normalX = -apX/paLen; // unit vector from P to A
                    hit.normalY = -apY/paLen; // unit vector from P to A
                }
            }
            else
            {
                retVal = pbLen;
                if (hit!=null)
                {
                    hit.hitDist = pbLen;
                    hit.hitX = bx;
                    hit.hitY = by;
                    hit.normalX = -pbX/pbLen; // unit vector from P to B
                    hit.normalY = -pbY/pbLen; // unit vector from P to B
                }
            }
            return retVal;
        }
    }

    public static bool hitTestCircleLineSegment(float cx, float cy, float cr, float lx1, float ly1, float lx2, float ly2, CLhit hit) // normal comes from p.o.v. of line segment
    {
        // Only a strict overlap counts; a distance of exactly cr is a miss. The normal points from
        // the segment towards the circle centre.
        if(pointDistanceFromLineSegment(cx,cy,lx1,ly1,lx2,ly2, hit)<cr) return true;
        return false;            
    }
    public static bool hitTestCircleLineSegment_ignoreEnds(float cx, float cy, float cr, float lx1, float ly1, float lx2, float ly2, CLhit hit) // normal comes from p.o.v. of line segment
    {
        if(pointDistanceFromLineSegment_ignoreEnds(cx,cy,lx1,ly1,lx2,ly2, hit)<cr) return true;
        return false;            
    }
    public static bool hitTestLineSegmentCircle(float lx1, float ly1, float lx2, float ly2, float cx, float cy, float cr, CLhit hit) // normal comes from p.o.v. of point
    {
        // Here the normal points from the circle centre towards the segment.
        if(lineSegmentDistanceFromPoint(lx1,ly1,lx2,ly2,cx,cy, hit)<cr)
        {
            return true;
        }
        return false;            
    }
    
    /// <summary>
    /// Writes up to two crossing points of the segment and circle into intersectionPositions as x,y
    /// pairs, so the array needs room for four floats. Returns the count, 0 to 2.
    /// </summary>
    public static int hitTestLineSegmentCircleIntersections(float lx1, float ly1, float lx2, float ly2, float cx, float cy, float cr, float[] intersectionPositions)
    {
        float lenX  = lx2-lx1;
        float lenY  = ly2-ly1;
        float cmlX  = cx-lx1;
        float cmlY  = cy-ly1;

        float ldotl = lenX*lenX + lenY*lenY;
        float temp1 = (cmlX*lenY-cmlY*lenX)/ldotl;

        float rcpSqrtLdotl = FMath.Sqrt(ldotl);
        // Perpendicular distance from the centre to the infinite line through the segment. Beyond
        // cr, the line misses the circle entirely.
        float sintheta = FMath.Abs(temp1)*rcpSqrtLdotl;

        if (sintheta>cr) return 0;

        float cmldotl = cmlX*lenX+cmlY*lenY;
        // u0 is the centre's projection along the segment, 0 at the first end and 1 at the second.
        float temp2 = (cmlX*lenX+cmlY*lenY)/ldotl;

        float u0 = temp2;

        // Tangent case: a single touching point, kept only if it lies on the segment.
        if (sintheta==cr)
        {
            if (u0>=0.0f && u0<=1.0f)
            {
                intersectionPositions[0] = lx1+u0*lenX;
                intersectionPositions[1] = ly1+u0*lenY;
                return 1;
            }
            else return 0;
        }
        else
        {
            int returnVal = 0;
            int intersectionPositionWriteIndex = 0;

            // Half-chord sqrt(cr²-d²), divided by the segment length to put it in u units. E.g.
            // segment (0,0)-(10,0), circle (5,3) radius 5: d=3, half-chord 4, u=0.5±0.4, giving
            // points (1,0) and (9,0).
            float temp3 = FMath.Sqrt(cr*cr-sintheta*sintheta)/rcpSqrtLdotl;

            float u1 = u0-temp3;
            // Each crossing is kept only if it falls within the segment, so an end lying inside
            // the circle yields one point.
            if (u1>=0.0f && u1<=1.0f)
            {
                intersectionPositions[intersectionPositionWriteIndex++] = lx1+u1*lenX;
                intersectionPositions[intersectionPositionWriteIndex++] = ly1+u1*lenY;
                returnVal++;
            }
            for (int dummy=0 ; dummy<1 ; dummy++)
            {
                u1 = u0+temp3;
                if (u1>=0.0f && u1<=1.0f)
                {
                    intersectionPositions[intersectionPositionWriteIndex++] = lx1+u1*lenX;
                    intersectionPositions[intersectionPositionWriteIndex++] = ly1+u1*lenY;
                    returnVal++;
                }
            }
            return returnVal;
        }
    }
    /// <summary>
    /// The capsule is segment AB swept by radius r. A hit needs AB to cross the circle of radius
    /// r+cr around the centre.
    /// </summary>
    public static bool hitTestCapsuleCircle(float ax, float ay, float bx, float by, float r, float cx, float cy, float cr, CLhit hit) // normal comes from p.o.v. of capsule
    {
        float[] intersectionPositions = new float[]{0.0f, 0.0f, 0.0f, 0.0f};

        int numIntersections = hitTestLineSegmentCircleIntersections(ax,ay,bx,by,cx,cy,r+cr,intersectionPositions);
        if (numIntersections==0) return false;
        if (hit!=null)
        {
            if (numIntersections==1)
            {
                hit.hitX = intersectionPositions[0];
                hit.hitY = intersectionPositions[1];
            }
            else
            {

                // With two crossings, the chord's midpoint gives the contact direction.
                hit.hitX = (intersectionPositions[0]+intersectionPositions[2])/2.0f;
                hit.hitY = (intersectionPositions[1]+intersectionPositions[3])/2.0f;
            }


            float relX = hit.hitX-cx;
            float relY = hit.hitY-cy;
            float relLen = FMath.Sqrt(relX*relX+relY*relY);

            // The contact is moved onto the target circle's rim along the direction from its
            // centre, and hitDist is reported as 0.
            float relMult = cr/relLen;

            hit.hitDist = 0.0f;

            hit.hitX = cx +relMult*relX;
            hit.hitY = cy +relMult*relY;

            // Unit vector from the circle's centre towards the contact.
            hit.normalX = relX/relLen;
            hit.normalY = relY/relLen;
        }
        return true;
    }
    /// <summary>
    /// Capsule against the axis-aligned rectangle (x1,y1)-(x2,y2). Expects x1&lt;=x2, y1&lt;=y2,
    /// and A distinct from B.
    /// </summary>
    public static bool hitTestCapsuleAABB(float ax, float ay, float bx, float by, float r, float x1, float y1, float x2, float y2, CLhit hit) // normal comes from p.o.v. of capsule
    {
        // Cheap bounding-box rejects before any square roots.
        if ( ax+r < x1 && bx+r < x1) return false; // capsule is further left than the bounding rect
        if ( ay+r < y1 && by+r < y1) return false; // capsule is further above than the bounding rect
        if ( ax-r > x2 && bx-r > x2) return false; // capsule is further right than the bounding rect
        if ( ay-r > y2 && by-r > y2) return false; // capsule is further below than the bounding rect

        float abX = bx-ax; // AB = B - A
        float abY = by-ay;
        float abLenSq = abX*abX + abY*abY; // |AB|^2
        float abLen = FMath.Sqrt(abLenSq);

        // calculate the rect lengths along the capsule's segment

        float p1X = x1-ax; // P = P1 - A
        float p1Y = y1-ay;
        // t times |AB| is a corner's signed perpendicular distance from the line through AB. If
        // all four corners lie beyond r on the same side, the shapes cannot meet.
        float t1 = (p1X*abY - p1Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp1 = t1*abLen;

        float p2X = x2-ax;
        float p2Y = y1-ay;
        float t2 = (p2X*abY - p2Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp2 = t2*abLen;

        float p3X = x1-ax;
        float p3Y = y2-ay;
        float t3 = (p3X*abY - p3Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp3 = t3*abLen;

        float p4X = x2-ax;
        float p4Y = y2-ay;
        float t4 = (p4X*abY - p4Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp4 = t4*abLen;

        // Check for obvious separation

        if (temp1 > r && temp2 > r && temp3 > r && temp4 > r ) return false;
        if (temp1 < -r && temp2 < -r && temp3 < -r && temp4 < -r ) return false;

        float rectW = x2-x1;
        float rectH = y2-y1;

        // Edges grown outward by r are crossed with AB. The pair along the longer side is tried
        // first, the shorter pair second.
        for (int stageNum=0 ; stageNum<2 ; stageNum++)
        {
            if (
               (stageNum==0 && rectW>=rectH) ||
               (stageNum==1 && rectW<rectH)
               )
            {
                // horizontal

                if (hitTestLineSegmentLineSegment( x1,y1-r, x2,y1-r, ax,ay,bx,by, hit)) return true;
                if (hitTestLineSegmentLineSegment( x2,y2+r, x1,y2+r, ax,ay,bx,by, hit)) return true;
            }
            else
            {
                // vertical

                if (hitTestLineSegmentLineSegment( x1-r,y2, x1-r,y1, ax,ay,bx,by, hit)) return true;
                if (hitTestLineSegmentLineSegment( x2+r,y1, x2+r,y2, ax,ay,bx,by, hit)) return true;
            }
        }

        // Rounded corners: a corner within r of the line is tested as a circle of radius r against
        // AB.
        if (FMath.Abs(temp1)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, x1,y1,r, hit)) return true; } // hits spherecapsuleLT
        if (FMath.Abs(temp2)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, x2,y1,r, hit)) return true; } // hits spherecapsuleRT
        if (FMath.Abs(temp3)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, x1,y2,r, hit)) return true; } // hits spherecapsuleLB
        if (FMath.Abs(temp4)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, x2,y2,r, hit)) return true; } // hits spherecapsuleRB
        
        return false;
    }
    /// <summary>
    /// Same scheme as hitTestCapsuleAABB, for a box rotated by angleRad about its centre. Corners
    /// are x,y pairs in the order the comments below call LT, RT, LB, RB.
    /// </summary>
    public static bool hitTestCapsuleOBB(float ax, float ay, float bx, float by, float r, float midx, float midy, float halfwidth, float halfheight, float angleRad, CLhit hit) // normal comes from p.o.v. of capsule
    {
        float sin = FMath.Sin(angleRad);
        float cos = FMath.Cos(angleRad);

        float dxSin = sin*halfwidth;
        float dxCos = cos*halfwidth;
        float dySin = sin*halfheight;
        float dyCos = cos*halfheight;

        float[] corners = new float[]{
            midx-dxCos-(-dySin), midy-dxSin-dyCos,
            midx+dxCos-(-dySin), midy+dxSin-dyCos,
            midx-dxCos+(-dySin), midy-dxSin+dyCos,
            midx+dxCos+(-dySin), midy+dxSin+dyCos
            };

        // Seeds for the min/max scan over the four corners.
        float l = 0.1E+9f;
        float r2 = -0.1E+9f;
        float t = 0.1E+9f;
        float b = -0.1E+9f;

        for (int cornerNum=0 ; cornerNum<4 ; cornerNum++)
        {
            // l, r2, t and b become the rotated box's axis-aligned bounds, used for the quick
            // reject.
            if (corners[cornerNum*2]<l) l = corners[cornerNum*2];
            if (corners[cornerNum*2]>r2) r2 = corners[cornerNum*2];
            if (corners[cornerNum*2+1]<t) t = corners[cornerNum*2+1];
            if (corners[cornerNum*2+1]>b) b = corners[cornerNum*2+1];
        }

        // AABB test for quick reject
        if (     ax+r < l && bx+r < l) return false; // capsule is further left than the bounding rect
        else if (ay+r < t && by+r < t) return false; // capsule is further up than the bounding rect
        else if (ax-r > r2 && bx-r > r2) return false; // capsule is further right than the bounding rect
        else if (ay-r > b && by-r > b) return false; // capsule is further down than the bounding rect

        float abX = bx-ax; // AB = B - A
        float abY = by-ay;
        float abLenSq = abX*abX + abY*abY; // |AB|^2
        float abLen = FMath.Sqrt(abLenSq);

        // calculate the corners' lengths along the capsule's segment

        float p0X = corners[0]-ax; // P = P - A
        float p0Y = corners[1]-ay;
        float t0 = (p0X*abY - p0Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp0 = t0*abLen;

        float p1X = corners[2]-ax;
        float p1Y = corners[3]-ay;
        float t1 = (p1X*abY - p1Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp1 = t1*abLen;

        float p2X = corners[4]-ax;
        float p2Y = corners[5]-ay;
        float t2 = (p2X*abY - p2Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp2 = t2*abLen;

        float p3X = corners[6]-ax;
        float p3Y = corners[7]-ay;
        float t3 = (p3X*abY - p3Y*abX) / abLenSq; // (AP x AB) / |AB|^2
        float temp3 = t3*abLen;

        // ignore the hit if the rect is entirely on one side of the capsule's segment

        if (temp0 > r        && temp1 > r        && temp2 > r        && temp3 > r        ) return false;
        if (temp0 < -r       && temp1 < -r       && temp2 < -r       && temp3 < -r       ) return false;


        for (int stageNum=0 ; stageNum<2 ; stageNum++)
        {
            if (
               (stageNum==0 && halfwidth>=halfheight) ||
               (stageNum==1 && halfwidth<halfheight)
               )
            {
                // horizontal
                float rPrime0X = r*sin;
                // Offset of length r perpendicular to the LT-RT edge. The opposite edge is pushed
                // the other way.
                float rPrime0Y = r*-cos;

                if (hitTestLineSegmentLineSegment( corners[0]+rPrime0X,corners[1]+rPrime0Y, corners[2]+rPrime0X,corners[3]+rPrime0Y, ax,ay,bx,by, hit)) return true;
                if (hitTestLineSegmentLineSegment( corners[6]-rPrime0X,corners[7]-rPrime0Y, corners[4]-rPrime0X,corners[5]-rPrime0Y, ax,ay,bx,by, hit)) return true;
            }
            else
            {
                // vertical
                float rPrime0X = r*cos;
                float rPrime0Y = r*sin;
                
                if (hitTestLineSegmentLineSegment( corners[4]-rPrime0X,corners[5]-rPrime0Y, corners[0]-rPrime0X,corners[1]-rPrime0Y, ax,ay,bx,by, hit)) return true;
                if (hitTestLineSegmentLineSegment( corners[2]+rPrime0X,corners[3]+rPrime0Y, corners[6]+rPrime0X,corners[7]+rPrime0Y, ax,ay,bx,by, hit)) return true;
            }
        }

        if (FMath.Abs(temp0)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, corners[0],corners[1],r, hit)) return true; } // hits LT
        if (FMath.Abs(temp1)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, corners[2],corners[3],r, hit)) return true; } // hits RT
        if (FMath.Abs(temp2)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, corners[4],corners[5],r, hit)) return true; } // hits LB
        if (FMath.Abs(temp3)<r) { if (hitTestLineSegmentCircle(ax,ay,bx,by, corners[6],corners[7],r, hit)) return true; } // hits RB
        
        return false;
    }

    public static bool hitTestLineSegmentLineSegment(float l1x1, float l1y1, float l1x2, float l1y2, float l2x1, float l2y1, float l2x2, float l2y2, CLhit hit)
    {
        float l1bX = l1x2-l1x1;
        float l1bY = l1y2-l1y1;
        float l2bX = l2x2-l2x1;
        float l2bY = l2y2-l2y1;

        float den = l1bX*l2bY-l1bY*l2bX;
        float small = 0.0000001f;
        // Near-parallel segments, whose direction cross product is under 1e-7, never count as
        // hitting, even when they overlap along one line.
        if (FMath.Abs(den)<small) return false; // parallel or coincident lines

        float l1pX = l1x1-l2x1;
        float l1pY = l1y1-l2y1;

        float num1 = l2bX*l1pY-l2bY*l1pX;
        // num1/den and num2/den are the crossing's fractions along each segment, and both must lie
        // in 0..1. They are compared without dividing, so den's sign sets the direction of the
        // bounds.
        if (den>0.0f) { if (num1<0.0f || num1>den) return false; }
        else { if (num1>0.0f || num1<den) return false; }

        float num2 = l1bX*l1pY-l1bY*l1pX;
        if (den>0.0f) { if (num2<0.0f || num2>den) return false; }
        else { if (num2>0.0f || num2<den) return false; }

        if (hit != null)
        {
            float l1bLenRcp = 1.0f/FMath.Sqrt(l1bX*l1bX+l1bY*l1bY);

            float mult = num1/den;

            hit.hitDist = 0.0f;
            hit.hitX = l1x1 + (mult*l1bX);
            hit.hitY = l1y1 + (mult*l1bY);

            // Left-hand perpendicular of the first segment, whichever side the second one came
            // from.
            hit.normalX = -l1bY*l1bLenRcp;
            hit.normalY =  l1bX*l1bLenRcp;
        }

        return true;
    }
    /// <summary>
    /// Linear remap of val from inMin..inMax to outMin..outMax, clamped at both ends. E.g. 5 in
    /// 0..10 onto 100..200 gives 150, and 12 gives 200.
    /// </summary>
    public static float mapRange_clamp(float val, float inMin, float inMax, float outMin, float outMax)
    {
        if (val <= inMin) return outMin;
        else if (val >= inMax) return outMax;
        else return outMin+((val-inMin)/(inMax-inMin))*(outMax-outMin);
    }
    /// <summary>
    /// Unclamped, so values outside the input range extrapolate: 12 in 0..10 onto 100..200 gives
    /// 220. inMin equal to inMax divides by zero.
    /// </summary>
    public static float mapRange_noclamp(float val, float inMin, float inMax, float outMin, float outMax)
    {
        return outMin+((val-inMin)/(inMax-inMin))*(outMax-outMin);
    }
}
