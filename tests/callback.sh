#!/bin/bash
# The bank's callback through the running site: a POSTed form is logged and shown, a request with no form is not.
cd "$(dirname "$0")/.."
url=http://127.0.0.1:8080/ResultIOB.aspx log=src/Logs/PG.log passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
lines() { cat $log 2>/dev/null | wc -l; }
setsid ./start > /tmp/callback-start.log 2>&1 &
group=$!
for i in $(seq 60); do curl -sf -o /dev/null $url && break; sleep 2; done
before=$(lines)
page=$(curl -s -e http://bank.test/pay -d status=Success -d 'ref=A%26B' -d amount=100 $url)
check "the status shows each field" '[[ $page == *">IOB<br/>status: Success<br/>ref: A&amp;B<br/>amount: 100<br/></div>"* ]]'
check "the referrer and the decoded form are logged" 'tail -n 2 $log | grep -q "http://bank.test/pay" && tail -n 1 $log | grep -q "status=Success&ref=A&B&amount=100$" && [ $(lines) = $((before + 2)) ]'
before=$(lines)
page=$(curl -s $url)
check "no form leaves the status empty" '[[ $page == *"<div id=\"divTransactionStatus\"></div>"* ]]'
check "no form logs nothing" '[ $(lines) = $before ]'
kill -- -$group
echo "$passed passed, $failed failed"
[ $failed = 0 ]
