dotnet build -o site/bin || exit 1
fastcgi-mono-server4 --applications=/:site --socket=tcp:127.0.0.1:9000 &
nginx -p . -c nginx.conf
get() { curl -sf -m 30 http://127.0.0.1:8080/Default.aspx; }
for i in {1..60}; do a=$(get) && break; sleep 1; done
sleep 1
b=$(get)
nginx -p . -c nginx.conf -s stop
kill $!
t=$'Current time\t = ([^<]+)</font><br>'
re="^<font color=red>HTTPModule BeginRequest : $t<p>Default page</p>
<font color=red>HTTPModule EndRequest : $t\$"
passed=0 failed=0
check() { if "$@"; then ((passed++)); else ((failed++)); echo "FAIL: $*"; fi; }
[[ $a =~ $re ]]; check [ -n "$BASH_REMATCH" ]; first=${BASH_REMATCH[1]}
[[ $b =~ $re ]]; check [ -n "$BASH_REMATCH" ]; second=${BASH_REMATCH[1]}
check [ "$first" != "$second" ]
echo "$passed passed, $failed failed"
((failed == 0))
