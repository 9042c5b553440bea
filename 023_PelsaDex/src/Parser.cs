/*
 * Declares part of the Parser class in the PelsaDex namespace as fields only, with no methods or
 * constructors. It holds a per-instance reference of type frmTMain, a volatile bool flag, and a
 * long run of private static fields that all share the type Tasks.AvailableCriteria. None of the
 * fields has an initializer, so each starts at its type's default value (false for the flag) until
 * some code assigns it. The instance fields belong to one Parser object, while the static fields
 * exist once and are shared by every Parser instance and every thread.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Net.Mail;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using TrafficDisplay;
using TPGEExportData;

namespace PelsaDex
{
    public partial class Parser
    {
        /// <summary>
        /// Instance field, so each Parser object keeps its own frmTMain reference, unlike the
        /// static fields below. It has no initializer and starts at the default value for its type,
        /// so any code that reads it before assigning it gets that default.
        /// </summary>
        private frmTMain myform;

        /// <summary>
        /// Declared volatile, so every read fetches the latest value written by any thread instead
        /// of a cached copy, and writes become visible to other threads without a lock. This makes
        /// it fit for one thread to set the flag while another thread checks it in a loop. Volatile
        /// does not make a check followed by a separate write atomic. It starts as false.
        /// </summary>
        private volatile bool _shouldStop;

        /// <summary>
        /// This and every field after it to the end of the class is private, static and of type
        /// Tasks.AvailableCriteria, with no initializer. Because they are static, each holds a
        /// single value shared by all Parser instances and all threads, and each stays at its
        /// type's default until assigned. Because they are private, only code inside Parser can
        /// read or change them. Each is reached by its own name, so changing their order in the
        /// declaration has no effect, but renaming one means changing every place that uses it.
        /// </summary>
        private static Tasks.AvailableCriteria cd;

        private static Tasks.AvailableCriteria ce;

        private static Tasks.AvailableCriteria cf;

        private static Tasks.AvailableCriteria cg;

        private static Tasks.AvailableCriteria ch;

        private static Tasks.AvailableCriteria ci;

        private static Tasks.AvailableCriteria cj;

        private static Tasks.AvailableCriteria ck;

        private static Tasks.AvailableCriteria cl;

        private static Tasks.AvailableCriteria cm;

        private static Tasks.AvailableCriteria cn;

        private static Tasks.AvailableCriteria co;

        private static Tasks.AvailableCriteria cp;

        private static Tasks.AvailableCriteria cq;

        private static Tasks.AvailableCriteria cr;

        private static Tasks.AvailableCriteria cs;

        private static Tasks.AvailableCriteria ct;

        private static Tasks.AvailableCriteria cu;

        private static Tasks.AvailableCriteria cv;

        private static Tasks.AvailableCriteria cw;

        private static Tasks.AvailableCriteria cx;

        private static Tasks.AvailableCriteria cy;

        private static Tasks.AvailableCriteria cz;

        private static Tasks.AvailableCriteria da;

        private static Tasks.AvailableCriteria db;

        private static Tasks.AvailableCriteria dc;

        private static Tasks.AvailableCriteria dd;

        private static Tasks.AvailableCriteria de;

        private static Tasks.AvailableCriteria dg;

        private static Tasks.AvailableCriteria dh;

        private static Tasks.AvailableCriteria dj;

        private static Tasks.AvailableCriteria dk;

        private static Tasks.AvailableCriteria dl;

        private static Tasks.AvailableCriteria dm;

        private static Tasks.AvailableCriteria dn;

        private static Tasks.AvailableCriteria dp;

        private static Tasks.AvailableCriteria dq;

        private static Tasks.AvailableCriteria dr;

        private static Tasks.AvailableCriteria ds;

        private static Tasks.AvailableCriteria du;

        private static Tasks.AvailableCriteria dv;

        private static Tasks.AvailableCriteria dw;

        private static Tasks.AvailableCriteria dx;

        private static Tasks.AvailableCriteria dy;

        private static Tasks.AvailableCriteria dz;

        private static Tasks.AvailableCriteria eb;

        private static Tasks.AvailableCriteria ec;

        private static Tasks.AvailableCriteria ed;

        private static Tasks.AvailableCriteria ee;

        private static Tasks.AvailableCriteria ef;

        private static Tasks.AvailableCriteria eg;

        private static Tasks.AvailableCriteria eh;

        private static Tasks.AvailableCriteria ei;

        private static Tasks.AvailableCriteria ej;

        private static Tasks.AvailableCriteria ek;

        private static Tasks.AvailableCriteria el;

        private static Tasks.AvailableCriteria em;

        private static Tasks.AvailableCriteria en;

        private static Tasks.AvailableCriteria eo;

        private static Tasks.AvailableCriteria ep;

        private static Tasks.AvailableCriteria eq;

        private static Tasks.AvailableCriteria er;

        private static Tasks.AvailableCriteria es;

        private static Tasks.AvailableCriteria et;

        private static Tasks.AvailableCriteria eu;

        private static Tasks.AvailableCriteria ev;

        private static Tasks.AvailableCriteria ew;

        private static Tasks.AvailableCriteria ex;

        private static Tasks.AvailableCriteria ey;

        private static Tasks.AvailableCriteria ez;

        private static Tasks.AvailableCriteria fa;

        private static Tasks.AvailableCriteria fb;

        private static Tasks.AvailableCriteria fc;

        private static Tasks.AvailableCriteria fd;

        private static Tasks.AvailableCriteria fe;

        private static Tasks.AvailableCriteria ff;

        private static Tasks.AvailableCriteria fg;

        private static Tasks.AvailableCriteria fh;

        private static Tasks.AvailableCriteria fi;

        private static Tasks.AvailableCriteria fj;

        private static Tasks.AvailableCriteria fk;

        private static Tasks.AvailableCriteria fl;

        private static Tasks.AvailableCriteria fm;

        private static Tasks.AvailableCriteria fn;

        private static Tasks.AvailableCriteria fo;

        private static Tasks.AvailableCriteria fp;

        private static Tasks.AvailableCriteria fq;

        private static Tasks.AvailableCriteria fr;

        private static Tasks.AvailableCriteria fs;

        private static Tasks.AvailableCriteria ft;

        private static Tasks.AvailableCriteria fu;

        private static Tasks.AvailableCriteria fv;

        private static Tasks.AvailableCriteria fw;

        private static Tasks.AvailableCriteria fx;

        private static Tasks.AvailableCriteria fy;

        private static Tasks.AvailableCriteria fz;

        private static Tasks.AvailableCriteria ga;

        private static Tasks.AvailableCriteria gb;

        private static Tasks.AvailableCriteria gc;

        private static Tasks.AvailableCriteria gd;

        private static Tasks.AvailableCriteria ge;

        private static Tasks.AvailableCriteria gf;

        private static Tasks.AvailableCriteria gg;

        private static Tasks.AvailableCriteria gh;

        private static Tasks.AvailableCriteria gi;

        private static Tasks.AvailableCriteria gj;

        private static Tasks.AvailableCriteria gk;

        private static Tasks.AvailableCriteria gl;

        private static Tasks.AvailableCriteria gm;

        private static Tasks.AvailableCriteria gn;

        private static Tasks.AvailableCriteria gp;

        private static Tasks.AvailableCriteria gq;

        private static Tasks.AvailableCriteria gr;

        private static Tasks.AvailableCriteria gs;

        private static Tasks.AvailableCriteria gt;

        private static Tasks.AvailableCriteria gu;

        private static Tasks.AvailableCriteria gv;

        private static Tasks.AvailableCriteria gw;

        private static Tasks.AvailableCriteria gx;

        private static Tasks.AvailableCriteria gy;

        private static Tasks.AvailableCriteria gz;

        private static Tasks.AvailableCriteria ha;

        private static Tasks.AvailableCriteria hb;

        private static Tasks.AvailableCriteria hc;

        private static Tasks.AvailableCriteria hd;

        private static Tasks.AvailableCriteria he;

        private static Tasks.AvailableCriteria hf;

        private static Tasks.AvailableCriteria hg;

        private static Tasks.AvailableCriteria hh;

        private static Tasks.AvailableCriteria hi;

        private static Tasks.AvailableCriteria hj;

        private static Tasks.AvailableCriteria hk;

        private static Tasks.AvailableCriteria hl;

        private static Tasks.AvailableCriteria hm;

        private static Tasks.AvailableCriteria hn;

        private static Tasks.AvailableCriteria ho;

        private static Tasks.AvailableCriteria hp;

        private static Tasks.AvailableCriteria hq;

        private static Tasks.AvailableCriteria hr;

        private static Tasks.AvailableCriteria hs;

        private static Tasks.AvailableCriteria ht;

        private static Tasks.AvailableCriteria hu;

        private static Tasks.AvailableCriteria hv;

        private static Tasks.AvailableCriteria hw;

        private static Tasks.AvailableCriteria hx;

        private static Tasks.AvailableCriteria hy;

        private static Tasks.AvailableCriteria hz;

        private static Tasks.AvailableCriteria ia;

        private static Tasks.AvailableCriteria ib;

        private static Tasks.AvailableCriteria ic;

        private static Tasks.AvailableCriteria ie;

        private static Tasks.AvailableCriteria ig;

        private static Tasks.AvailableCriteria ih;

        private static Tasks.AvailableCriteria ii;

        private static Tasks.AvailableCriteria ij;

        private static Tasks.AvailableCriteria ik;

        private static Tasks.AvailableCriteria il;
        private static Tasks.AvailableCriteria im;

        private static Tasks.AvailableCriteria io;

        private static Tasks.AvailableCriteria iq;

        private static Tasks.AvailableCriteria ir;

        private static Tasks.AvailableCriteria iu;
        private static Tasks.AvailableCriteria iv;

        private static Tasks.AvailableCriteria iw;

        private static Tasks.AvailableCriteria ix;

        private static Tasks.AvailableCriteria iy;

        private static Tasks.AvailableCriteria iz;

        private static Tasks.AvailableCriteria ja;

        private static Tasks.AvailableCriteria jb;

        private static Tasks.AvailableCriteria jc;
        private static Tasks.AvailableCriteria jd;

        private static Tasks.AvailableCriteria je;

        private static Tasks.AvailableCriteria jf;

        private static Tasks.AvailableCriteria jg;

        private static Tasks.AvailableCriteria jh;

        private static Tasks.AvailableCriteria ji;

        private static Tasks.AvailableCriteria jj;

        private static Tasks.AvailableCriteria jk;

        private static Tasks.AvailableCriteria jl;

        private static Tasks.AvailableCriteria jm;

        private static Tasks.AvailableCriteria jn;

        private static Tasks.AvailableCriteria jo;

        private static Tasks.AvailableCriteria jp;

        private static Tasks.AvailableCriteria jq;

        private static Tasks.AvailableCriteria jr;

        private static Tasks.AvailableCriteria js;

        private static Tasks.AvailableCriteria jt;

        private static Tasks.AvailableCriteria ju;

        private static Tasks.AvailableCriteria jv;

        private static Tasks.AvailableCriteria jw;

        private static Tasks.AvailableCriteria jx;

        private static Tasks.AvailableCriteria jy;

        private static Tasks.AvailableCriteria jz;

        private static Tasks.AvailableCriteria ka;

        private static Tasks.AvailableCriteria kb;

        private static Tasks.AvailableCriteria kc;

        private static Tasks.AvailableCriteria kd;

        private static Tasks.AvailableCriteria ke;

        private static Tasks.AvailableCriteria kf;

        private static Tasks.AvailableCriteria kg;

        private static Tasks.AvailableCriteria kh;

        private static Tasks.AvailableCriteria ki;

        private static Tasks.AvailableCriteria kj;

        private static Tasks.AvailableCriteria kk;

        private static Tasks.AvailableCriteria kl;

        private static Tasks.AvailableCriteria km;

        private static Tasks.AvailableCriteria kn;

        private static Tasks.AvailableCriteria ko;

        private static Tasks.AvailableCriteria kp;
        private static Tasks.AvailableCriteria kq;

        private static Tasks.AvailableCriteria kr;

        private static Tasks.AvailableCriteria ks;
        private static Tasks.AvailableCriteria kt;

        private static Tasks.AvailableCriteria ku;

        private static Tasks.AvailableCriteria kv;

        private static Tasks.AvailableCriteria kw;

        private static Tasks.AvailableCriteria kx;

        private static Tasks.AvailableCriteria ky;

        private static Tasks.AvailableCriteria kz;

        private static Tasks.AvailableCriteria la;

        private static Tasks.AvailableCriteria lb;

        private static Tasks.AvailableCriteria lc;

        private static Tasks.AvailableCriteria ld;

        private static Tasks.AvailableCriteria le;

        private static Tasks.AvailableCriteria lf;

        private static Tasks.AvailableCriteria lg;

        private static Tasks.AvailableCriteria lh;

        private static Tasks.AvailableCriteria li;

        private static Tasks.AvailableCriteria lj;

        private static Tasks.AvailableCriteria lk;

        private static Tasks.AvailableCriteria ll;

        private static Tasks.AvailableCriteria lm;

        private static Tasks.AvailableCriteria ln;

        private static Tasks.AvailableCriteria lo;

        private static Tasks.AvailableCriteria lq;

        private static Tasks.AvailableCriteria lr;

        private static Tasks.AvailableCriteria ls;

        private static Tasks.AvailableCriteria lt;

        private static Tasks.AvailableCriteria lu;

        private static Tasks.AvailableCriteria lv;

        private static Tasks.AvailableCriteria lw;

        private static Tasks.AvailableCriteria lx;
        private static Tasks.AvailableCriteria ly;

        private static Tasks.AvailableCriteria lz;

        private static Tasks.AvailableCriteria ma;

        private static Tasks.AvailableCriteria mb;

        private static Tasks.AvailableCriteria mc;

        private static Tasks.AvailableCriteria md;

        private static Tasks.AvailableCriteria me;

        private static Tasks.AvailableCriteria mf;

        private static Tasks.AvailableCriteria mg;

        private static Tasks.AvailableCriteria mh;

        private static Tasks.AvailableCriteria mi;

        private static Tasks.AvailableCriteria mj;

        private static Tasks.AvailableCriteria mk;

        private static Tasks.AvailableCriteria ml;

        private static Tasks.AvailableCriteria mm;

        private static Tasks.AvailableCriteria mn;

        private static Tasks.AvailableCriteria mo;

        private static Tasks.AvailableCriteria mp;

        private static Tasks.AvailableCriteria mq;

        private static Tasks.AvailableCriteria mr;
        private static Tasks.AvailableCriteria ms;

        private static Tasks.AvailableCriteria mt;

        private static Tasks.AvailableCriteria mu;

        private static Tasks.AvailableCriteria mv;

        private static Tasks.AvailableCriteria mw;

        private static Tasks.AvailableCriteria mx;

        private static Tasks.AvailableCriteria my;

        private static Tasks.AvailableCriteria mz;

        private static Tasks.AvailableCriteria na;

        private static Tasks.AvailableCriteria nb;

        private static Tasks.AvailableCriteria nc;

        private static Tasks.AvailableCriteria nd;

        private static Tasks.AvailableCriteria ne;

        private static Tasks.AvailableCriteria nf;

        private static Tasks.AvailableCriteria ng;

        private static Tasks.AvailableCriteria nh;

        private static Tasks.AvailableCriteria ni;

        private static Tasks.AvailableCriteria nj;

        private static Tasks.AvailableCriteria nk;

        private static Tasks.AvailableCriteria nl;

        private static Tasks.AvailableCriteria nm;

        private static Tasks.AvailableCriteria nn;

        private static Tasks.AvailableCriteria no;

        private static Tasks.AvailableCriteria np;

        private static Tasks.AvailableCriteria nq;

        private static Tasks.AvailableCriteria nr;
        private static Tasks.AvailableCriteria ns;

        private static Tasks.AvailableCriteria nt;

        private static Tasks.AvailableCriteria nu;

        private static Tasks.AvailableCriteria nv;

        private static Tasks.AvailableCriteria nw;

        private static Tasks.AvailableCriteria nx;

        private static Tasks.AvailableCriteria ny;

        private static Tasks.AvailableCriteria nz;

        private static Tasks.AvailableCriteria oa;

        private static Tasks.AvailableCriteria ob;

        private static Tasks.AvailableCriteria oc;
        private static Tasks.AvailableCriteria od;

        private static Tasks.AvailableCriteria oe;
        private static Tasks.AvailableCriteria of;

        private static Tasks.AvailableCriteria og;

        private static Tasks.AvailableCriteria oh;

        private static Tasks.AvailableCriteria oi;

        private static Tasks.AvailableCriteria oj;

        private static Tasks.AvailableCriteria ol;

        private static Tasks.AvailableCriteria om;

        private static Tasks.AvailableCriteria oo;

        private static Tasks.AvailableCriteria op;

        private static Tasks.AvailableCriteria oq;

        private static Tasks.AvailableCriteria os;

        private static Tasks.AvailableCriteria ot;

        private static Tasks.AvailableCriteria ou;

        private static Tasks.AvailableCriteria ov;

        private static Tasks.AvailableCriteria ow;

        private static Tasks.AvailableCriteria ox;

        private static Tasks.AvailableCriteria oy;

        private static Tasks.AvailableCriteria oz;

        private static Tasks.AvailableCriteria pa;

        private static Tasks.AvailableCriteria pb;

        private static Tasks.AvailableCriteria pd;
        private static Tasks.AvailableCriteria pe;
        private static Tasks.AvailableCriteria pf;
        private static Tasks.AvailableCriteria pg;
        private static Tasks.AvailableCriteria ph;
        private static Tasks.AvailableCriteria pi;
        private static Tasks.AvailableCriteria pj;
        private static Tasks.AvailableCriteria pk;
        private static Tasks.AvailableCriteria pm;
        private static Tasks.AvailableCriteria pn;
        private static Tasks.AvailableCriteria po;
        private static Tasks.AvailableCriteria pp;
        private static Tasks.AvailableCriteria pq;
        private static Tasks.AvailableCriteria pr;
        private static Tasks.AvailableCriteria ps;
        private static Tasks.AvailableCriteria pt;
        private static Tasks.AvailableCriteria pu;
        private static Tasks.AvailableCriteria pv;
        private static Tasks.AvailableCriteria pw;
        private static Tasks.AvailableCriteria px;
        private static Tasks.AvailableCriteria py;
        private static Tasks.AvailableCriteria pz;
        private static Tasks.AvailableCriteria qa;
        private static Tasks.AvailableCriteria qb;
        private static Tasks.AvailableCriteria qc;
        private static Tasks.AvailableCriteria qd;
        private static Tasks.AvailableCriteria qe;
        private static Tasks.AvailableCriteria qf;
        private static Tasks.AvailableCriteria qg;
        private static Tasks.AvailableCriteria qh;
        private static Tasks.AvailableCriteria qi;
        private static Tasks.AvailableCriteria qj;
        private static Tasks.AvailableCriteria qk;
        private static Tasks.AvailableCriteria ql;
        private static Tasks.AvailableCriteria qm;
        private static Tasks.AvailableCriteria qn;
        private static Tasks.AvailableCriteria qo;
        private static Tasks.AvailableCriteria qp;
        private static Tasks.AvailableCriteria qq;
        private static Tasks.AvailableCriteria qr;
        private static Tasks.AvailableCriteria qs;
        private static Tasks.AvailableCriteria qt;
        private static Tasks.AvailableCriteria qu;
        private static Tasks.AvailableCriteria qv;
        private static Tasks.AvailableCriteria qw;
        private static Tasks.AvailableCriteria qx;
        private static Tasks.AvailableCriteria qy;
        private static Tasks.AvailableCriteria qz;
        private static Tasks.AvailableCriteria ra;
        private static Tasks.AvailableCriteria rb;
        private static Tasks.AvailableCriteria rc;
        private static Tasks.AvailableCriteria rd;
        private static Tasks.AvailableCriteria re;
        private static Tasks.AvailableCriteria rf;
        private static Tasks.AvailableCriteria rg;
        private static Tasks.AvailableCriteria rh;
        private static Tasks.AvailableCriteria ri;
        private static Tasks.AvailableCriteria rj;
        private static Tasks.AvailableCriteria rk;
        private static Tasks.AvailableCriteria rm;
        private static Tasks.AvailableCriteria rn;
        private static Tasks.AvailableCriteria ro;
        private static Tasks.AvailableCriteria rp;
        private static Tasks.AvailableCriteria rq;
        private static Tasks.AvailableCriteria rs;
        private static Tasks.AvailableCriteria rt;
        private static Tasks.AvailableCriteria ru;
        private static Tasks.AvailableCriteria rv;
        private static Tasks.AvailableCriteria rw;
        private static Tasks.AvailableCriteria rx;
        private static Tasks.AvailableCriteria ry;
        private static Tasks.AvailableCriteria rz;
        private static Tasks.AvailableCriteria sa;
        private static Tasks.AvailableCriteria sb;
        private static Tasks.AvailableCriteria sc;
        private static Tasks.AvailableCriteria sd;
        private static Tasks.AvailableCriteria se;
        private static Tasks.AvailableCriteria sf;
        private static Tasks.AvailableCriteria sg;
        private static Tasks.AvailableCriteria sh;
        private static Tasks.AvailableCriteria si;
        private static Tasks.AvailableCriteria sj;
        private static Tasks.AvailableCriteria sk;
        private static Tasks.AvailableCriteria sl;
        private static Tasks.AvailableCriteria sm;
        private static Tasks.AvailableCriteria sn;
        private static Tasks.AvailableCriteria so;
        private static Tasks.AvailableCriteria sp;
        private static Tasks.AvailableCriteria sq;
        private static Tasks.AvailableCriteria sr;
        private static Tasks.AvailableCriteria ss;
        private static Tasks.AvailableCriteria su;
        private static Tasks.AvailableCriteria sv;
        private static Tasks.AvailableCriteria sx;
        private static Tasks.AvailableCriteria sy;
        private static Tasks.AvailableCriteria sz;
        private static Tasks.AvailableCriteria ta;
        private static Tasks.AvailableCriteria tb;
        private static Tasks.AvailableCriteria tc;
        private static Tasks.AvailableCriteria td;
        private static Tasks.AvailableCriteria te;
        private static Tasks.AvailableCriteria tf;
        private static Tasks.AvailableCriteria tg;
        private static Tasks.AvailableCriteria th;
        private static Tasks.AvailableCriteria ti;
        private static Tasks.AvailableCriteria tj;
        private static Tasks.AvailableCriteria tk;
        private static Tasks.AvailableCriteria tl;
        private static Tasks.AvailableCriteria tm;
        private static Tasks.AvailableCriteria to;
        private static Tasks.AvailableCriteria tp;
        private static Tasks.AvailableCriteria tq;
        private static Tasks.AvailableCriteria tr;
        private static Tasks.AvailableCriteria ts;
        private static Tasks.AvailableCriteria tt;
        private static Tasks.AvailableCriteria tu;
        private static Tasks.AvailableCriteria tv;
        private static Tasks.AvailableCriteria tw;
        private static Tasks.AvailableCriteria tx;
        private static Tasks.AvailableCriteria ty;
        private static Tasks.AvailableCriteria tz;
        private static Tasks.AvailableCriteria ua;
        private static Tasks.AvailableCriteria ub;
        private static Tasks.AvailableCriteria uc;
        private static Tasks.AvailableCriteria ud;
        private static Tasks.AvailableCriteria ue;
        private static Tasks.AvailableCriteria uf;
        private static Tasks.AvailableCriteria ug;
        private static Tasks.AvailableCriteria uh;
        private static Tasks.AvailableCriteria ui;
        private static Tasks.AvailableCriteria uj;
        private static Tasks.AvailableCriteria uk;
        private static Tasks.AvailableCriteria ul;
        private static Tasks.AvailableCriteria um;
        private static Tasks.AvailableCriteria un;
        private static Tasks.AvailableCriteria uo;
        private static Tasks.AvailableCriteria uq;
        private static Tasks.AvailableCriteria ur;
        private static Tasks.AvailableCriteria us;
        private static Tasks.AvailableCriteria ut;
        private static Tasks.AvailableCriteria uu;
        private static Tasks.AvailableCriteria uv;
        private static Tasks.AvailableCriteria uw;
        private static Tasks.AvailableCriteria ux;
        private static Tasks.AvailableCriteria uy;
        private static Tasks.AvailableCriteria uz;
        private static Tasks.AvailableCriteria va;
        private static Tasks.AvailableCriteria vb;
        private static Tasks.AvailableCriteria vc;
        private static Tasks.AvailableCriteria vd;
        private static Tasks.AvailableCriteria ve;
        private static Tasks.AvailableCriteria vf;
        private static Tasks.AvailableCriteria vg;
        private static Tasks.AvailableCriteria vh;
        private static Tasks.AvailableCriteria vi;
        private static Tasks.AvailableCriteria vj;
        private static Tasks.AvailableCriteria vk;
        private static Tasks.AvailableCriteria vl;
        private static Tasks.AvailableCriteria vn;
        private static Tasks.AvailableCriteria vo;
        private static Tasks.AvailableCriteria vp;
        private static Tasks.AvailableCriteria vq;
        private static Tasks.AvailableCriteria vr;
        private static Tasks.AvailableCriteria vt;
        private static Tasks.AvailableCriteria vu;
        private static Tasks.AvailableCriteria vv;
        private static Tasks.AvailableCriteria vw;
        private static Tasks.AvailableCriteria vx;
        private static Tasks.AvailableCriteria vy;
        private static Tasks.AvailableCriteria vz;
        private static Tasks.AvailableCriteria wa;
        private static Tasks.AvailableCriteria wb;
        private static Tasks.AvailableCriteria wc;
        private static Tasks.AvailableCriteria wd;
        private static Tasks.AvailableCriteria we;
        private static Tasks.AvailableCriteria wf;
        private static Tasks.AvailableCriteria wg;
        private static Tasks.AvailableCriteria wh;
        private static Tasks.AvailableCriteria wi;
        private static Tasks.AvailableCriteria wj;
        private static Tasks.AvailableCriteria wk;
        private static Tasks.AvailableCriteria wl;
        private static Tasks.AvailableCriteria wm;
        private static Tasks.AvailableCriteria wn;
        private static Tasks.AvailableCriteria wo;

        private static Tasks.AvailableCriteria wq;
        private static Tasks.AvailableCriteria wr;
        private static Tasks.AvailableCriteria wt;
        private static Tasks.AvailableCriteria wu;
        private static Tasks.AvailableCriteria wv;
        private static Tasks.AvailableCriteria ww;
        private static Tasks.AvailableCriteria wx;
        private static Tasks.AvailableCriteria wy;
        private static Tasks.AvailableCriteria wz;
        private static Tasks.AvailableCriteria xa;
        private static Tasks.AvailableCriteria xb;
        private static Tasks.AvailableCriteria xc;
        private static Tasks.AvailableCriteria xd;
        private static Tasks.AvailableCriteria xe;
        private static Tasks.AvailableCriteria xf;
        private static Tasks.AvailableCriteria xg;
        private static Tasks.AvailableCriteria xh;
        private static Tasks.AvailableCriteria xi;
        private static Tasks.AvailableCriteria xj;
        private static Tasks.AvailableCriteria xk;
        private static Tasks.AvailableCriteria xl;
        private static Tasks.AvailableCriteria xm;
        private static Tasks.AvailableCriteria xn;
        private static Tasks.AvailableCriteria xo;
        private static Tasks.AvailableCriteria xp;
        private static Tasks.AvailableCriteria xq;
        private static Tasks.AvailableCriteria xr;
        private static Tasks.AvailableCriteria xs;

    }
}
