cd "$(dirname "$0")/.."
lighttpd -D -f site.conf & trap "kill $!" EXIT
cd "$(mktemp -d)"
u=http://localhost:8080/default.aspx?TeamspaceKey=
p=0 f=0
t() { grep -q "$2" $3; [ $? = $1 ] && p=$((p+1)) || { f=$((f+1)); echo "FAIL: $2"; }; }
curl -s --retry 30 --retry-delay 1 --retry-connrefused -c c ${u}sales > s
curl -s ${u}hr > h
a=$(sed -n 's/.*name="\(__[A-Z]*\)".*value="\(.*\)".*/--data-urlencode \1=\2/p' s)
curl -s -b c $a -d Close=Close ${u}sales > r
curl -s $a -d Close=Close ${u}sales > x
t 0 Tracking s
t 1 Tracking h
t 0 'location = "http://localhost:8080/Teamspaces/sales/default.aspx' r
t 0 "Anti-XSRF token failed" x
echo "$p passed, $f failed"
[ $f = 0 ]
